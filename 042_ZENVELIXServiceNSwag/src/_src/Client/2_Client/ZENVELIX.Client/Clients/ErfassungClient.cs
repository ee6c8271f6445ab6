/*
 * Wraps an ErfassungApiClient for lookups tied to the current user, copying list results into
 * arrays with ToArray. Only the constructor validates its arguments.
 */
using System;
using System.Linq;
using System.Net.Http;
using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    public class ErfassungClient
    {
        private readonly ErfassungApiClient _Client;

        public ErfassungClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
            {
                throw new ArgumentNullException(nameof(connectionZWService));
            }

            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException(nameof(authenticationToken));
            }

            _Client = new ErfassungApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }
        /// <summary>
        /// If the caller omits mitarbeitergruppe, the default is forwarded unchanged; what it
        /// selects is up to the inner client.
        /// </summary>
        public MitarbeiterIdentityModel[] GetActualMitarbeiterIdentitiesByUserV2(string mitarbeitergruppe = "")
        {
            return _Client.GetActualMitarbeiterIdentitiesByUserV2(mitarbeitergruppe).ToArray();
        }

        public MitarbeiterIdentityModel GetActualMitarbeiterIdentityForIdentmediumUser()
        {
            return _Client.GetActualMitarbeiterIdentityForIdentmediumUser();
        }

        /// <summary>
        /// Takes no arguments; the returned sequence is copied into an array.
        /// </summary>
        public MitarbeitergruppeModel[] GetAllMitarbeitergruppeByActualUser()
        {
            return _Client.GetAllMitarbeitergruppeByActualUser().ToArray();
        }
    }
}
