using System.Linq;

namespace ZENVELIX.Client
{
    /// <summary>
    /// Kommunikation mit API Wochenmodell.
    /// </summary>
    public class WochenmodellClient
    {
        /// <summary>
        /// One wrapped client per instance. Its base URL, token and JWT flag are fixed at
        /// construction.
        /// </summary>
        private readonly ZENVELIX.Service.NSwag.WochenmodellApiClient _Client;

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="connectionZWService">URI auf den ZW- bzw. DEPA-Dienst.</param>
        /// <param name="httpClient">Ein beliebiger http-Client.</param>
        public WochenmodellClient(System.Uri connectionZWService, System.Net.Http.HttpClient httpClient, string authenticationToken, bool isJWT)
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

            _Client = new ZENVELIX.Service.NSwag.WochenmodellApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT,
            };
        }

        /// <summary>
        /// Holt das Wochenmodell.
        /// </summary>
        /// <param name="WochenmodellId">die ID des Wochenmodell</param>
        public ZENVELIX.Service.NSwag.WochenmodellModel Get(System.Guid WochenmodellId)
        {
            // The exception names the parameter exactly as written, WochenmodellId.
            if (System.Guid.Empty == WochenmodellId)
            {
                throw new System.ArgumentNullException("WochenmodellId");
            }

            return _Client.Get(WochenmodellId);
        }

        /// <summary>
        /// Holt alle Wochenmodelle.
        /// </summary>
        public ZENVELIX.Service.NSwag.WochenmodellModel[] GetAll()
        {
            return _Client.GetAll().ToArray();
        }

        /// <summary>
        /// Ändert das Wochenmodell in der Datenbank.
        /// </summary>
        /// <param name="editWochenmodellModel">Daten Wochenmodell</param>
        public ZENVELIX.Service.NSwag.WochenmodellModel Edit(ZENVELIX.Service.NSwag.WochenmodellModel editWochenmodellModel)
        {
            // Only null is rejected. The model's content is passed on unchecked.
            if (editWochenmodellModel == null)
            {
                throw new System.ArgumentNullException("editWochenmodellModel");
            }

            return _Client.Edit(editWochenmodellModel);
        }

        /// <summary>
        /// Fügt ein Wochenmodell zur Datenbank hinzu.
        /// </summary>
        /// <param name="addWochenmodellModel">Daten des Wochenmodell</param>
        public ZENVELIX.Service.NSwag.WochenmodellModel Add(ZENVELIX.Service.NSwag.WochenmodellModel addWochenmodellModel)
        {
            if (addWochenmodellModel == null)
            {
                throw new System.ArgumentNullException("addWochenmodellModel");
            }

            return _Client.Add(addWochenmodellModel);
        }

        /// <summary>
        /// Löscht das Wochenmodell.
        /// </summary>
        /// <param name="wochenmodellId">die ID des Wochenmodell</param>
        public void Delete(System.Guid wochenmodellId)
        {
            if (System.Guid.Empty == wochenmodellId)
            {
                throw new System.ArgumentNullException("wochenmodellId");
            }

            _Client.Delete(wochenmodellId);
        }

        /// <summary>
        /// Kopiert das Wochenmodell.
        /// </summary>
        /// <param name="id">die ID des Wochenmodell</param>
        public void Copy(System.Guid id)
        {
            // Copy forwards the id without the Guid.Empty check the other id methods use. It
            // returns nothing, so the new record's id is not available from here.
            _Client.Copy(id);
        }
    }
}
