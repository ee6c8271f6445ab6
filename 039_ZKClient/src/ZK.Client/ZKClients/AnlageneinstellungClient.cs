/*
 * Fetches one AnlageneinstellungModel from the service through an AnlageneinstellungApiClient. The
 * constructor checks its inputs and sets the base URL, token and JWT flag on the inner client
 * once, and Get reuses that setup on each call.
 */
using System;
using System.Net.Http;
using ZK.Service.NSwag;

namespace ZK.Client
{
    public class AnlageneinstellungClient
    {
        private readonly AnlageneinstellungApiClient _Client;

        /// <summary>
        /// A null service address, or a token that is null, empty or only whitespace, throws
        /// ArgumentNullException before the inner client is built. The Uri's string form becomes
        /// the base URL.
        /// </summary>
        public AnlageneinstellungClient(Uri connectionZKService, HttpClient httpClient, string authenticationToken,
            bool isJWT)
        {
            if (connectionZKService == null) throw new ArgumentNullException("connectionZKService");
            if (string.IsNullOrWhiteSpace(authenticationToken)) throw new ArgumentNullException("authenticationToken");

            _Client = new AnlageneinstellungApiClient(httpClient)
            {
                BaseUrl = connectionZKService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }
        public AnlageneinstellungModel Get()
        {
            return _Client.Get();
        }
    }
}
