namespace ZENVELIX.Client
{
    /// <summary>
    /// Kommunikation mit API Zeiterfassungsgeraetestatus.
    /// </summary>
    public class ZeiterfassungsgeraeteStatusClient
    {
        /// <summary>
        /// One wrapped client per instance. Its base URL, token and JWT flag are fixed at
        /// construction.
        /// </summary>
        private readonly ZENVELIX.Service.NSwag.ZeiterfassungsgeraeteStatusApiClient _Client;

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="connectionZWService">URI auf den ZW- bzw. DEPA-Dienst.</param>
        /// <param name="httpClient">Ein beliebiger http-Client.</param>
        public ZeiterfassungsgeraeteStatusClient(System.Uri connectionZWService, System.Net.Http.HttpClient httpClient, string authenticationToken, bool isJWT)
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

            _Client = new ZENVELIX.Service.NSwag.ZeiterfassungsgeraeteStatusApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT,
            };
        }

        /// <summary>
        /// liefert den letzen Status vom angebenen Zeiterfassungsgeraet
        /// </summary>
        /// <param name="refIdZeiterfassungsgeraet">Id des Zeiterfassungsgeraets. Nur dessen Status wird geliefert</param>
        public ZENVELIX.Service.NSwag.ZeiterfassungsgeraetStatusModel GetLastest(System.Guid refIdZeiterfassungsgeraet)
        {
            // An empty id is rejected before the request and reported as ArgumentNullException.
            // The method name GetLastest matches the wrapped client's method.
            if (System.Guid.Empty == refIdZeiterfassungsgeraet)
            {
                throw new System.ArgumentNullException("refIdZeiterfassungsgeraet");
            }

            return _Client.GetLastest(refIdZeiterfassungsgeraet);
        }
    }
}
