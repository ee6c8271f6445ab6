/*
 * Forwards two Anwesenheit queries to AnwesenheitApiClient and copies each result into an array.
 * One returns MitarbeiterAnwesenheitModel entries for a request model and three flags. The other
 * returns the EreignisStandort strings. Both use the address, token and JWT flag set once in the
 * constructor.
 */
using System;
using System.Linq;
using System.Net.Http;

using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    public class AnwesenheitClient
    {
        private readonly AnwesenheitApiClient _Client;

        public AnwesenheitClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null) { throw new ArgumentNullException(nameof(connectionZWService)); }
            if (String.IsNullOrWhiteSpace(authenticationToken)) { throw new ArgumentNullException(nameof(authenticationToken)); }

            _Client = new AnwesenheitApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        /// <summary>
        /// GetActualByUserAndBySecurityRoles
        /// </summary>
        public MitarbeiterAnwesenheitModel[] GetActualByUserAndBySecurityRoles(
            AnwesenheitRequestModel requestModel, 
            bool isMitWaehlbarenMitarbeitern, 
            bool isPersoenlich, 
            bool isMitAllenMitarbeitern)
        {
            // The three flags are passed in the order they are declared, without being combined or
            // checked. requestModel is forwarded even when it is null.
            return _Client.GetActualByUserAndBySecurityRoles(requestModel, isMitWaehlbarenMitarbeitern, isPersoenlich, isMitAllenMitarbeitern).ToArray();
        }

        /// <summary>
        /// GetAllEreignisStandort
        /// </summary>
        public string[] GetAllEreignisStandort()
        {
            // The returned strings are copied into an array in the order received, and any
            // duplicates are kept.
            return _Client.GetAllEreignisStandort().ToArray();
        }
    }
}
