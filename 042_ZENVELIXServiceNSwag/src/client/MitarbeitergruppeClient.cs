/*
 * Wraps the generated MitarbeitergruppeApiClient. The constructor checks the service address and
 * token, and the one query forwards without arguments and copies the result into an array.
 */
using System;
using ZENVELIX.Service.NSwag;
using System.Linq;
using System.Net.Http;

namespace ZENVELIX.Client
{
    public class MitarbeitergruppeClient
    {
        /// <summary>
        /// Read-only and set once, so the token and base URL stay fixed for this instance.
        /// </summary>
        private readonly MitarbeitergruppeApiClient _Client;

        public MitarbeitergruppeClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
                throw new ArgumentNullException(nameof(connectionZWService));
            if (string.IsNullOrWhiteSpace(authenticationToken))
                throw new ArgumentNullException(nameof(authenticationToken));

            _Client = new MitarbeitergruppeApiClient(httpClient) { BaseUrl = connectionZWService.ToString(), AuthenticationToken = authenticationToken, IsJwt = isJWT };
        }

        public MitarbeitergruppeModel[] GetAllByActualUser()
        {
            return _Client.GetAllByActualUser().ToArray();
        }
    }
}
