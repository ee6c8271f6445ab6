using System;
using System.Linq;
using System.Net.Http;

using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    /// <summary>
    ///     Client to get ZwUzeiterfassungsgeraetsZeitprofilHistory Entity via HTTP.
    /// </summary>
    public class ZeiterfassungsgeraeteZEProfilHistoryClient
    {
        /// <summary>
        /// The generated API client is built once in the constructor and reused for every call.
        /// This class only adds argument checks in front of it.
        /// </summary>
        private readonly ZeiterfassungsgeraeteZEProfilHistoryServiceApiClient _Client;

        /// <summary>
        ///     Create an instance of ZeiterfassungsgeraeteZEProfilHistoryClient.
        /// </summary>
        /// <param name="connectionZWService">ZWService connection string address.</param>
        /// <param name="httpClient">Http client.</param>
        /// <param name="authenticationToken">Authentication Token.</param>
        /// <param name="isJWT">Is User Credential JWT.</param>
        public ZeiterfassungsgeraeteZEProfilHistoryClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            // Only the service address and the token are checked here. httpClient is handed to the
            // generated client as passed.
            if (connectionZWService == null)
            {
                throw new ArgumentNullException(nameof(connectionZWService));
            }

            // Empty and whitespace-only tokens are rejected as well as null, and all of them raise
            // ArgumentNullException.
            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException(nameof(authenticationToken));
            }

            this._Client = new ZeiterfassungsgeraeteZEProfilHistoryServiceApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        /// <summary>
        ///     Get all zw_uzeiterfassungsgeraets_zeitprofil_history for a zw_uzeiterfassungsgeraets_zeitprofil.
        /// </summary>
        /// <param name="zeiterfassungsgeraetId">Zeiterfassungsgerät id to retrieve the datastore.</param>
        /// <param name="from">Date from which the histories should be taken.</param>
        public ZeiterfassungsgeraetZEProfilHistoryModel[] GetAllForZeiterfassunsgeraet(Guid zeiterfassungsgeraetId, DateTimeOffset? from = null)
        {
            // Guid.Empty is refused before any request is sent.
            if (zeiterfassungsgeraetId == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(zeiterfassungsgeraetId));
            }

            // from is converted to a UTC DateTime, so 10:00 +02:00 is sent as 08:00, and null
            // stays null. ToArray hands the caller its own array.
            return this._Client.GetAllForZeiterfassunsgeraet(zeiterfassungsgeraetId, from?.UtcDateTime).ToArray();
        }

        /// <summary>
        ///     Export request for zeiterfassungsprofil.
        /// </summary>
        /// <param name="zeiterfassungsgeraetId">Id of the requested Zeiterfassungsgerat.</param>
        /// <param name="refIdDataStore">Id of the request data maintenance datastore.</param>
        /// <param name="dataHubUrl">Url of the data hub.</param>
        public ZENVELIX.Service.NSwag.ZeiterfassungsprofilDownloadModel Export(Guid zeiterfassungsgeraetId, Guid refIdDataStore, string dataHubUrl)
        {
            // All three arguments are checked in parameter order before the request, so the first
            // invalid one is the one reported.
            if (zeiterfassungsgeraetId == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(zeiterfassungsgeraetId));
            }

            if (refIdDataStore == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(refIdDataStore));
            }

            if (string.IsNullOrWhiteSpace(dataHubUrl))
            {
                throw new ArgumentNullException(nameof(dataHubUrl));
            }

            return this._Client.Export(zeiterfassungsgeraetId, refIdDataStore, dataHubUrl);
        }
    }
}
