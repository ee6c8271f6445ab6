/*
 * Wraps the generated MitarbeiterSummenApiClient for two read calls, after the usual constructor
 * checks; neither method validates its arguments.
 */
using System;
using ZENVELIX.Service.NSwag;
using System.Linq;
using System.Net.Http;
using System.Collections.Generic;

namespace ZENVELIX.Client
{
    public class MitarbeiterSummenClient
    {
        private readonly MitarbeiterSummenApiClient _Client;

        public MitarbeiterSummenClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
                throw new ArgumentNullException(nameof(connectionZWService));
            if (string.IsNullOrWhiteSpace(authenticationToken))
                throw new ArgumentNullException(nameof(authenticationToken));

            _Client = new MitarbeiterSummenApiClient(httpClient) { BaseUrl = connectionZWService.ToString(), AuthenticationToken = authenticationToken, IsJwt = isJWT };
        }

        /// <summary>
        /// A null token is forwarded as null.
        /// </summary>
        public MitarbeiterSummenUebersichtModel GetUebersicht(string securityRoleTokenForGruppen)
        {
            return _Client.GetUebersicht(securityRoleTokenForGruppen);
        }

        /// <summary>
        /// The dates, flags, group and token go through unchecked, so a datumBis before datumVon,
        /// or a null group, reaches the API client as given; the result is copied into a new List.
        /// </summary>
        public List<MitarbeiterSummenModel> GetSummen(DateTime datumVon, DateTime datumBis, bool isMitWaehlbaren, bool isPersoenlich, string mitarbeiterGruppe, string securityRoleTokenForGruppen)
        {
            return _Client.GetSummen(datumVon, datumBis, isMitWaehlbaren, isPersoenlich, mitarbeiterGruppe, securityRoleTokenForGruppen).ToList();
        }
    }
}
