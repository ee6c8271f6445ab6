using System;
using System.Net.Http;

using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    /// <summary>
    ///     Client to get ZwZeiterfassungsgeraetSyncClient Entity via HTTP.
    /// </summary>
    public class ZeiterfassungsgeraeteSyncClient
    {
        /// <summary>
        /// The methods of this class take no ids and do no argument checks. They forward straight
        /// to the API client.
        /// </summary>
        private readonly ZeiterfassungsgeraeteSyncApiClient _Client;

        /// <summary>
        ///     Create an instance of ZeiterfassungsgeraeteSyncClient.
        /// </summary>
        /// <param name="connectionZWService">ZWService connection string address.</param>
        /// <param name="httpClient">Http client.</param>
        /// <param name="authenticationToken">Authentication Token.</param>
        /// <param name="isJWT">Is User Credential JWT.</param>
        public ZeiterfassungsgeraeteSyncClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            // Construction still fails on a null address or on a null, empty or whitespace token.
            if (connectionZWService == null)
            {
                throw new ArgumentNullException(nameof(connectionZWService));
            }

            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException(nameof(authenticationToken));
            }

            this._Client = new ZeiterfassungsgeraeteSyncApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        /// <summary>
        ///     Get is sync required or new.
        /// </summary>
        public bool IsSyncRequired()
        {
            // Nothing is cached here, so each call goes to the API client.
            return this._Client.IsSyncRequired();
        }

        /// <summary>
        ///     Change is sync required for current user or add new one
        /// </summary>
        /// <param name="isSyncRequired">Sync or not sync required</param>
        public bool SetOrAddIsSyncRequired(bool isSyncRequired)
        {
            // The returned bool is the API client's result, passed back unchanged.
            return this._Client.SetOrAddIsSyncRequired(isSyncRequired);
        }
    }
}
