/*
 * Wraps the generated MitarbeiterDatenhaltungApiClient with the same constructor checks as its
 * sibling clients, then forwards three calls, refusing an empty Mitarbeiter Guid before any
 * request.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Collections.Generic;
using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    public class MitarbeiterDatenhaltungClient
    {
        private readonly MitarbeiterDatenhaltungApiClient _Client;

        public MitarbeiterDatenhaltungClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
                throw new ArgumentNullException(nameof(connectionZWService));
            if (string.IsNullOrWhiteSpace(authenticationToken))
                throw new ArgumentNullException(nameof(authenticationToken));

            _Client = new MitarbeiterDatenhaltungApiClient(httpClient) { BaseUrl = connectionZWService.ToString(), AuthenticationToken = authenticationToken, IsJwt = isJWT };
        }
        /// <summary>
        /// abgeschlossenBisDate may be null and is passed on as null; abschlussErzwingen defaults
        /// to false and is forwarded with the other flag unchanged.
        /// </summary>
        public MitarbeiterDatenhaltungSetAbgeschlossenBisResultModel SetAbgeschlossenBisDate(Guid refIdMitarbeiter, DateTime? abgeschlossenBisDate, bool isRuecksetzenAllowed, bool abschlussErzwingen = false)
        {
            if (refIdMitarbeiter == Guid.Empty)
                throw new ArgumentNullException(nameof(refIdMitarbeiter));

            return _Client.SetAbgeschlossenBisDate(refIdMitarbeiter, abgeschlossenBisDate, isRuecksetzenAllowed, abschlussErzwingen);
        }

        /// <summary>
        /// Returns a new List copy of the API result rather than an array, so callers may add or
        /// remove entries without touching the collection the API client returned.
        /// </summary>
        public List<MitarbeiterDatenhaltungModel> GetAll()
        {
            return _Client.GetAll().ToList();
        }

        /// <summary>
        /// selectedDateTime is not checked, so any date, including default(DateTime), is sent as
        /// given.
        /// </summary>
        public MitarbeiterBetriebszugehoerigkeitDatenhaltungModel GetCurrent(Guid refIdMitarbeiter, DateTime selectedDateTime)
        {
            if (refIdMitarbeiter == Guid.Empty)
                throw new ArgumentNullException(nameof(refIdMitarbeiter));

            return _Client.GetCurrent(refIdMitarbeiter, selectedDateTime);
        }
    }
}
