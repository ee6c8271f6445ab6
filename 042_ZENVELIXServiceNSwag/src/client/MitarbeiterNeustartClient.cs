/*
 * Wraps the generated MitarbeiterNeustartApiClient. The constructor checks the service address and
 * token, and Neustart forwards its model without a null check.
 */
using System;
using ZENVELIX.Service.NSwag;
using System.Net.Http;

namespace ZENVELIX.Client
{
    public class MitarbeiterNeustartClient
    {
        private readonly MitarbeiterNeustartApiClient _Client;

        public MitarbeiterNeustartClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
                throw new ArgumentNullException(nameof(connectionZWService));
            if (string.IsNullOrWhiteSpace(authenticationToken))
                throw new ArgumentNullException(nameof(authenticationToken));

            _Client = new MitarbeiterNeustartApiClient(httpClient) { BaseUrl = connectionZWService.ToString(), AuthenticationToken = authenticationToken, IsJwt = isJWT };
        }

        /// <summary>
        /// Since nothing is returned, failures surface only as exceptions from the API client.
        /// </summary>
        public void Neustart(MitarbeiterNeustartModel neustartModel)
        {
            _Client.Neustart(neustartModel);
        }
    }
}
