/*
 * Forwards BereitschaftsmodellIntervall records to BereitschaftsmodellIntervallApiClient: Get,
 * GetAll by refIdBereitschaftsmodell, Add, Edit, Delete, and an Exists check on a reference id and
 * a giltVon date. Arguments that can be checked locally are checked before the inner call: null
 * models, Guid.Empty ids, and a null HttpClient in the constructor. Results from the inner client
 * are passed back unchanged, except that GetAll copies its result into an array.
 */
using System;
using System.Linq;
using System.Net.Http;

using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    public class BereitschaftsmodellIntervallClient
    {
        private readonly BereitschaftsmodellIntervallApiClient _Client;

        public BereitschaftsmodellIntervallClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null) { throw new ArgumentNullException(nameof(connectionZWService)); }
            // Rejecting a null HttpClient here keeps a bad setup from surfacing later, inside the
            // first forwarded call.
            if (httpClient == null) { throw new ArgumentNullException(nameof(httpClient)); }
            if (String.IsNullOrWhiteSpace(authenticationToken)) { throw new ArgumentNullException(nameof(authenticationToken)); }

            _Client = new BereitschaftsmodellIntervallApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        /// <summary>
        /// Get
        /// </summary>
        public BereitschaftsmodellIntervallModel Get(Guid id)
        {
            if (id == Guid.Empty) { throw new ArgumentNullException(nameof(id)); }

            return _Client.Get(id);
        }

        /// <summary>
        /// GetAll
        /// </summary>
        public BereitschaftsmodellIntervallModel[] GetAll(Guid refIdBereitschaftsmodell)
        {
            // A Guid.Empty refIdBereitschaftsmodell is rejected before listing, so an empty
            // reference id never reaches the inner client.
            if (refIdBereitschaftsmodell == Guid.Empty) { throw new ArgumentNullException(nameof(refIdBereitschaftsmodell)); }

            return _Client.GetAll(refIdBereitschaftsmodell).ToArray();
        }

        /// <summary>
        /// Add
        /// </summary>
        public BereitschaftsmodellIntervallModel Add(BereitschaftsmodellIntervallModel model)
        {
            if (model == null) { throw new ArgumentNullException(nameof(model)); }

            return _Client.Add(model);
        }

        /// <summary>
        /// Edit
        /// </summary>
        public BereitschaftsmodellIntervallModel Edit(BereitschaftsmodellIntervallModel model)
        {
            if (model == null) { throw new ArgumentNullException(nameof(model)); }

            return _Client.Edit(model);
        }

        /// <summary>
        /// Delete
        /// </summary>
        public void Delete(Guid id)
        {
            if (id == Guid.Empty) { throw new ArgumentNullException(nameof(id)); }

            _Client.Delete(id);
        }

        /// <summary>
        /// Exists
        /// </summary>
        public bool Exists(Guid refIdBereitschaftsmodell, DateTime giltVon, Guid? excludedGuid = null)
        {
            if (refIdBereitschaftsmodell == Guid.Empty) { throw new ArgumentNullException(nameof(refIdBereitschaftsmodell)); }

            // Only the reference id is guarded. giltVon is forwarded unchecked, so
            // DateTime.MinValue or any other value reaches the inner client, and excludedGuid
            // defaults to null.
            return _Client.Exists(refIdBereitschaftsmodell, giltVon, excludedGuid);
        }
    }
}
