/*
 * Reads and sets a sync-required flag on the service through a GeraeteSyncApiClient. One call
 * returns the flag and the other writes a new value. Both forward directly to the inner client,
 * which is configured once by either the dependency-injected constructor (customized HttpClient,
 * base URL from BaseAddress) or the obsolete one (explicit address, token and JWT flag).
 */
using System;
using System.Net.Http;
using RENBETIX.Extensions.ClientCore.Extensions;
using Microsoft.Extensions.DependencyInjection;
using ZK.Client.Interfaces;
using ZK.Service.NSwag;

namespace ZK.Client
{
    public class GeraeteSyncClient
    {
        private readonly GeraeteSyncApiClient _Client;

        /// <summary>
        /// Picked by ActivatorUtilities. The HttpClient is customized before its BaseAddress is
        /// read, so it must have one afterwards.
        /// </summary>
        [ActivatorUtilitiesConstructor]
        public GeraeteSyncClient(
            HttpClient httpClient,
            IServiceProvider serviceProvider)
        {
            if (httpClient == null) throw new ArgumentNullException(nameof(httpClient));
            if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

            serviceProvider.CustomizeHttpClient<GeraeteSyncClient, IZKClientCoreHttpClientBuilder>(httpClient);

            _Client = new GeraeteSyncApiClient(httpClient)
            {
                BaseUrl = httpClient.BaseAddress.ToString(),
            };
        }

        /// <summary>
        /// Requires a non-null Uri and a non-whitespace token, which become the inner client's base
        /// URL and credentials.
        /// </summary>
        [Obsolete("Use Constructor with Http Client instead")]
        public GeraeteSyncClient(Uri connectionZKService, HttpClient httpClient, string authenticationToken,
            bool isJWT)
        {
            if (connectionZKService == null) throw new ArgumentNullException("connectionZKService");
            if (string.IsNullOrWhiteSpace(authenticationToken)) throw new ArgumentNullException("authenticationToken");

            _Client = new GeraeteSyncApiClient(httpClient)
            {
                BaseUrl = connectionZKService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }
        /// <summary>
        /// Returns the service's current flag as is.
        /// </summary>
        public bool IsSyncRequired()
        {
            return _Client.IsSyncRequired();
        }

        /// <summary>
        /// Sends the desired flag value and returns the boolean the service answers with.
        /// </summary>
        public bool SetOrAddIsSyncRequired(bool isSyncRequired)
        {
            return _Client.SetOrAddIsSyncRequired(isSyncRequired);
        }
    }
}
