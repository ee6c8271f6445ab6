using System.Linq;

namespace ZENVELIX.Client
{
    /// <summary>
    /// Kommunikation mit API Verbuchungsregelbuchung.
    /// </summary>
    public class VerbuchungsregelVerbuchungClient
    {
        /// <summary>
        /// One wrapped client per instance. Its base URL, token and JWT flag are fixed at
        /// construction.
        /// </summary>
        private readonly ZENVELIX.Service.NSwag.VerbuchungsregelVerbuchungApiClient _Client;

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="connectionZWService">URI auf den ZW- bzw. DEPA-Dienst.</param>
        /// <param name="httpClient">Ein beliebiger http-Client.</param>
        public VerbuchungsregelVerbuchungClient(System.Uri connectionZWService, System.Net.Http.HttpClient httpClient, string authenticationToken, bool isJWT)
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

            _Client = new ZENVELIX.Service.NSwag.VerbuchungsregelVerbuchungApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT,
            };
        }

        /// <summary>
        /// Holt die Verbuchungsregelbuchung
        /// </summary>
        /// <param name="verbuchungsregelVerbuchungId">Verbuchungsregelbuchung Id</param>
        public ZENVELIX.Service.NSwag.VerbuchungsregelVerbuchungModel Get(System.Guid verbuchungsregelVerbuchungId)
        {
            // An empty id is rejected before the request and reported as ArgumentNullException.
            if (verbuchungsregelVerbuchungId == System.Guid.Empty)
            {
                throw new System.ArgumentNullException("verbuchungsregelVerbuchungId");
            }

            return _Client.Get(verbuchungsregelVerbuchungId);
        }

        /// <summary>
        /// Holt alle Verbuchungsregelbuchungen zu einer Verbuchungsregel
        /// </summary>
        /// <param name="refIdVerbuchungsregel">Verbuchungsregel Id</param>
        public ZENVELIX.Service.NSwag.VerbuchungsregelVerbuchungModel[] GetAllForVerbuchungsregel(System.Guid refIdVerbuchungsregel)
        {
            // An empty rule id is rejected, so no listing is requested for Guid.Empty.
            if (refIdVerbuchungsregel == System.Guid.Empty)
            {
                throw new System.ArgumentNullException("refIdVerbuchungsregel");
            }

            return _Client.GetAllForVerbuchungsregel(refIdVerbuchungsregel).ToArray();
        }

        /// <summary>
        /// Fügt eine Verbuchungsregelbuchung zur Datenbank hinzu.
        /// </summary>
        /// <param name="verbuchungsregelVerbuchungModel">Daten Verbuchungsregelbuchung</param>
        public ZENVELIX.Service.NSwag.VerbuchungsregelVerbuchungModel Add(ZENVELIX.Service.NSwag.VerbuchungsregelVerbuchungModel verbuchungsregelVerbuchungModel)
        {
            if (verbuchungsregelVerbuchungModel == null)
            {
                throw new System.ArgumentNullException("verbuchungsregelVerbuchungModel");
            }

            return _Client.Add(verbuchungsregelVerbuchungModel);
        }

        /// <summary>
        /// Prüft, ob die Verbuchungsregelbuchung in der Datenbank bereits vorhanden ist.
        /// </summary>
        /// <param name="verbuchungsregelVerbuchungModel">Verbuchungsregelbuchung Modell</param>
        public bool Exists(ZENVELIX.Service.NSwag.VerbuchungsregelVerbuchungModel verbuchungsregelVerbuchungModel, System.Guid? excludedId = null)
        {
            // Only a null model is rejected. excludedId defaults to null and is forwarded
            // unchanged.
            if (verbuchungsregelVerbuchungModel == null)
            {
                throw new System.ArgumentNullException("verbuchungsregelVerbuchungModel");
            }

            return _Client.Exists(verbuchungsregelVerbuchungModel, excludedId);
        }

        /// <summary>
        /// Ändert eine Verbuchungsregelbuchung in der Datenbank.
        /// </summary>
        /// <param name="verbuchungsregelVerbuchungModel">Verbuchungsregelbuchung Modell</param>
        public ZENVELIX.Service.NSwag.VerbuchungsregelVerbuchungModel Edit(ZENVELIX.Service.NSwag.VerbuchungsregelVerbuchungModel verbuchungsregelVerbuchungModel)
        {
            if (verbuchungsregelVerbuchungModel == null)
            {
                throw new System.ArgumentNullException("verbuchungsregelVerbuchungModel");
            }

            return _Client.Edit(verbuchungsregelVerbuchungModel);
        }

        /// <summary>
        /// Löscht die Verbuchungsregelbuchung
        /// </summary>
        /// <param name="verbuchungsregelVerbuchungId">Verbuchungsregelbuchung Id</param> 
        public void Delete(System.Guid verbuchungsregelVerbuchungId)
        {
            if (verbuchungsregelVerbuchungId == System.Guid.Empty)
            {
                throw new System.ArgumentNullException("verbuchungsregelVerbuchungId");
            }

            _Client.Delete(verbuchungsregelVerbuchungId);
        }

        /// <summary>
        /// Holt alle aktiven Verbuchungsregelbuchungen zu einem bestimmten Zeitpunkt
        /// </summary>
        /// <param name="date">Zeitpunkt</param>
        public ZENVELIX.Service.NSwag.VerbuchungsregelVerbuchungModel[] GetAllForDate(System.DateTime date)
        {
            // The date is forwarded as given. Its Kind is not adjusted and there is no range
            // check, so values such as DateTime.MinValue reach the service.
            return _Client.GetAllForDate(date).ToArray();
        }

        /// <summary>
        /// Validiert ob eine Formel einen Syntaxfehler enthält.
        /// </summary>
        /// <param name="formel">Formel</param>
        public ZENVELIX.Service.NSwag.FormelValidationResultModel ValidateFormel(string formel)
        {
            // The formula is not checked here, so null or empty text is forwarded. This method
            // throws nothing itself for a bad formula; the outcome is whatever the result model
            // carries.
            return _Client.ValidateFormel(formel);
        }
    }
}
