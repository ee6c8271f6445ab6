using System.Linq;

namespace ZENVELIX.Client
{
    /// <summary>
    /// Kommunikation mit API Wochenmodell-Schichtwechsel.
    /// </summary>
    public class WochenmodellSchichtwechselClient
    {
        /// <summary>
        /// One wrapped client per instance. Its base URL, token and JWT flag are fixed at
        /// construction.
        /// </summary>
        private readonly ZENVELIX.Service.NSwag.WochenmodellSchichtwechselApiClient _Client;

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="connectionZWService">URI auf den ZW- bzw. DEPA-Dienst.</param>
        /// <param name="httpClient">Ein beliebiger http-Client.</param>
        public WochenmodellSchichtwechselClient(System.Uri connectionZWService, System.Net.Http.HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
            {
                throw new System.ArgumentNullException("connectionZWService");
            }

            // A whitespace-only token is rejected just like null.
            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new System.ArgumentNullException("authenticationToken");
            }

            _Client = new ZENVELIX.Service.NSwag.WochenmodellSchichtwechselApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT,
            };
        }

        /// <summary>
        /// Holt den Schichtwechsel anhand der ID.
        /// </summary>
        /// <param name="id">Schichtwechsel Id</param>
        public ZENVELIX.Service.NSwag.WochenmodellSchichtwechselModel Get(System.Guid id)
        {
            // No method in this class checks its arguments. Empty ids and null models are
            // forwarded to the wrapped client as given.
            return _Client.Get(id);
        }

        /// <summary>
        /// Holt alle Schichtwechsel eines Wochenmodells.
        /// </summary>
        /// <param name="refIdWochenmodell">Wochenmodell Id</param>
        public System.Collections.Generic.List<ZENVELIX.Service.NSwag.WochenmodellSchichtwechselModel> GetAll(System.Guid refIdWochenmodell)
        {
            // ToList gives the caller its own list.
            return _Client.GetAll(refIdWochenmodell).ToList();
        }

        /// <summary>
        /// Übernimmt die Änderungen an einen bestehenden Schichtwechsel.
        /// </summary>
        /// <param name="model">Schichtwechsel Modell</param>
        public void Edit(ZENVELIX.Service.NSwag.WochenmodellSchichtwechselModel model)
        {
            _Client.Edit(model);
        }

        /// <summary>
        /// Fügt einen neuen Schichtwechsel hinzu.
        /// </summary>
        /// <param name="model">Schichtwechsel Modell</param>
        public void Add(ZENVELIX.Service.NSwag.WochenmodellSchichtwechselModel model)
        {
            // Add and Edit return nothing, so a created Schichtwechsel's id cannot be read from
            // this call.
            _Client.Add(model);
        }

        /// <summary>
        /// Löscht einen Schichtwechsel.
        /// </summary>
        /// <param name="id">Schichtwechsel Id</param>
        public void Delete(System.Guid id)
        {
            _Client.Delete(id);
        }

        /// <summary>
        /// Liefert die nächste verwendbare Anwendungsreihenfolge für Wochenmodelle.
        /// </summary>
        /// <param name="refIdWochenmodell">Wochenmodell Id</param>
        public int GetNextAnwendungsreihenfolge(System.Guid refIdWochenmodell)
        {
            // The order value comes from the service and is passed through unchanged.
            return _Client.GetNextAnwendungsreihenfolge(refIdWochenmodell);
        }
    }
}
