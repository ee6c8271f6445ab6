using System.Linq;

namespace ZENVELIX.Client
{
    /// <summary>
    /// Kommunikation mit API Verbuchungsregel.
    /// </summary>
    public class VerbuchungsregelClient
    {
        /// <summary>
        /// One wrapped client per instance. Its base URL, token and JWT flag are fixed at
        /// construction.
        /// </summary>
        private readonly ZENVELIX.Service.NSwag.VerbuchungsregelApiClient _Client;

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="connectionZWService">URI auf den ZW- bzw. DEPA-Dienst.</param>
        /// <param name="httpClient">Ein beliebiger http-Client.</param>
        public VerbuchungsregelClient(System.Uri connectionZWService, System.Net.Http.HttpClient httpClient, string authenticationToken, bool isJWT)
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

            _Client = new ZENVELIX.Service.NSwag.VerbuchungsregelApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT,
            };
        }

        /// <summary>
        /// Holt die Verbuchungsregel.
        /// </summary>
        /// <param name="id">Die in der Datenbank angelegte Datensatz-Id</param> 
        public ZENVELIX.Service.NSwag.VerbuchungsregelModel Get(System.Guid id)
        {
            // Guid.Empty is rejected as if the id were missing, so no request is sent for it.
            if (System.Guid.Empty == id)
            {
                throw new System.ArgumentNullException("id");
            }

            return _Client.Get(id);
        }

        /// <summary>
        /// Holt alle Verbuchungsregeln.
        /// </summary>
        public ZENVELIX.Service.NSwag.VerbuchungsregelModel[] GetAll()
        {
            return _Client.GetAll().ToArray();
        }

        /// <summary>
        /// Fügt eine Verbuchungsregel zur Datenbank hinzu.
        /// </summary>
        /// <param name="verbuchungsregelModel">Daten Verbuchungsregel</param>
        public ZENVELIX.Service.NSwag.VerbuchungsregelModel Add(ZENVELIX.Service.NSwag.VerbuchungsregelModel verbuchungsregelModel)
        {
            if (verbuchungsregelModel == null)
            {
                throw new System.ArgumentNullException("verbuchungsregelModel");
            }

            return _Client.Add(verbuchungsregelModel);
        }

        /// <summary>
        /// Prüft, ob die Bezeichung in der Datenbank bereits vorhanden ist.
        /// </summary>
        /// <param name="verbuchungsregelName">Die Bezeichnung der Verbuchungsregel</param>
        public bool ExistsName(string verbuchungsregelName, System.Guid? excludedGuid = null)
        {
            // A blank name is rejected before the lookup. excludedGuid defaults to null and is
            // passed on unchanged.
            if (string.IsNullOrWhiteSpace(verbuchungsregelName))
            {
                throw new System.ArgumentNullException("verbuchungsregelName");
            }

            return _Client.ExistsName(verbuchungsregelName, excludedGuid);
        }

        /// <summary>
        /// Ändert eine Verbuchungsregel in der Datenbank.
        /// </summary>
        /// <param name="verbuchungsregelModel">Daten der Verbuchungsregel</param>
        public ZENVELIX.Service.NSwag.VerbuchungsregelModel Edit(ZENVELIX.Service.NSwag.VerbuchungsregelModel verbuchungsregelModel)
        {
            // Only null is rejected. The model's content is not checked on this side.
            if (verbuchungsregelModel == null)
            {
                throw new System.ArgumentNullException("verbuchungsregelModel");
            }

            return _Client.Edit(verbuchungsregelModel);
        }

        /// <summary>
        /// Löscht die Verbuchungsregel.
        /// </summary>
        /// <param name="id">Die in der Datenbank angelegte Datensatz-Id</param> 
        public void Delete(System.Guid id)
        {
            if (System.Guid.Empty == id)
            {
                throw new System.ArgumentNullException("id");
            }

            _Client.Delete(id);
        }

        /// <summary>
        /// Gibt alle Abrechnungsprozesse zurück.
        /// </summary>
        public ZENVELIX.Service.NSwag.AbrechnungsprozessModel[] GetAllAbrechnungsprozesse()
        {
            // Each call copies the returned sequence into a new array. A null response would throw
            // ArgumentNullException at ToArray.
            return _Client.GetAllAbrechnungsprozesse().ToArray();
        }

        /// <summary>
        /// Gibt alle Journalspalten zurück, die der Stellung übergeben wurde.
        /// </summary>
        /// <param name="stellung">Stellung</param> 
        public ZENVELIX.Service.NSwag.JournalspalteModel[] GetAllJournalspalten(int stellung)
        {
            // stellung is forwarded without a range check. Any int, including zero or negative
            // values, reaches the service.
            return _Client.GetAllJournalspalten(stellung).ToArray();
        }

        /// <summary>
        /// Gibt alle Verbuchungstage zurück.
        /// </summary>
        public ZENVELIX.Service.NSwag.VerbuchungstagModel[] GetAllVerbuchungstage()
        {
            return _Client.GetAllVerbuchungstage().ToArray();
        }

        /// <summary>
        /// Gibt alle Verbuchungsfunktionen zurück.
        /// </summary>
        public ZENVELIX.Service.NSwag.VerbuchungFunctionModel[] GetAllVerbuchungFunctions()
        {
            return _Client.GetAllVerbuchungFunctions().ToArray();
        }
    }
}
