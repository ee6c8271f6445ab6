/*
 * Exposes a single parameterless Delete on DatenbereinigungApiClient. The service address, token
 * and JWT flag are set once in the constructor.
 */
using System;
using System.Net.Http;

using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    public class DatenbereinigungClient
    {
        private readonly DatenbereinigungApiClient _Client;

        public DatenbereinigungClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null) { throw new ArgumentNullException(nameof(connectionZWService)); }
            if (String.IsNullOrWhiteSpace(authenticationToken)) { throw new ArgumentNullException(nameof(authenticationToken)); }
            
            _Client = new DatenbereinigungApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }
        
        /// <summary>
        /// Delete
        /// </summary>
        public void Delete()
        {
          // Nothing is checked or confirmed here. Each call goes straight to the inner Delete, and
          // any exception it raises reaches the caller.
          _Client.Delete();
        }
    }
}
