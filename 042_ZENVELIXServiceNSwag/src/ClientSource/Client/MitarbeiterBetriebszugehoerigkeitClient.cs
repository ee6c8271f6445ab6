/*
 * Wraps MitarbeiterBetriebszugehoerigkeitApiClient for a Mitarbeiter's Betriebszugehoerigkeit
 * records. It can read one record or all records of a Mitarbeiter, create, edit and delete
 * records, assign through a MitarbeiterBetriebszugehoerigkeitSetzenModel, and check a model's
 * interval. The constructor validates the service address and token and builds the shared API
 * client. Each method first rejects Guid.Empty IDs or null models with ArgumentNullException and
 * only then forwards the call.
 */
using System;
using System.Linq;
using System.Net.Http;
using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    public class MitarbeiterBetriebszugehoerigkeitClient
    {
        /// <summary>
        /// Created once in the constructor and used by all seven methods.
        /// </summary>
        private readonly MitarbeiterBetriebszugehoerigkeitApiClient _Client;

        public MitarbeiterBetriebszugehoerigkeitClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
            {
                throw new ArgumentNullException(nameof(connectionZWService));
            }
            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException(nameof(authenticationToken));
            }
            _Client = new MitarbeiterBetriebszugehoerigkeitApiClient(httpClient) { BaseUrl = connectionZWService.ToString(), AuthenticationToken = authenticationToken, IsJwt = isJWT };
        }

        public MitarbeiterBetriebszugehoerigkeitModel Get(Guid id)
        {
            // Guid.Empty counts as a missing ID, which is the same rule used by Delete.
            if (id == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(id));
            }
            return _Client.Get(id);
        }

        /// <summary>
        /// refIdMitarbeiter must not be Guid.Empty. ToArray copies the returned sequence into a new
        /// array.
        /// </summary>
        public MitarbeiterBetriebszugehoerigkeitModel[] GetAllForMitarbeiter(Guid refIdMitarbeiter)
        {
            if (refIdMitarbeiter == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(refIdMitarbeiter));
            }
            return _Client.GetAllForMitarbeiter(refIdMitarbeiter).ToArray();
        }

        /// <summary>
        /// Returns the model the API client sends back, so callers should work with that value
        /// rather than the one they passed in.
        /// </summary>
        public MitarbeiterBetriebszugehoerigkeitModel Add(MitarbeiterBetriebszugehoerigkeitModel model)
        {
            if (model == null)
            {
                throw new ArgumentNullException(nameof(model));
            }
            return _Client.Add(model);
        }

        /// <summary>
        /// Edit uses the same null check as Add and likewise returns the API client's model.
        /// </summary>
        public MitarbeiterBetriebszugehoerigkeitModel Edit(MitarbeiterBetriebszugehoerigkeitModel model)
        {
            if (model == null)
            {
                throw new ArgumentNullException(nameof(model));
            }
            return _Client.Edit(model);
        }

        public void Delete(Guid id)
        {
            if (id == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(id));
            }
            _Client.Delete(id);
        }

        /// <summary>
        /// Only a null model is rejected; its contents are forwarded unchecked.
        /// </summary>
        public void AssignBetriebszugehoerigkeit(MitarbeiterBetriebszugehoerigkeitSetzenModel model)
        {
            if (model == null)
            {
                throw new ArgumentNullException(nameof(model));
            }
            _Client.AssignBetriebszugehoerigkeit(model);
        }

        /// <summary>
        /// Returns the API client's bool for the given model unchanged; a null model is the only
        /// case caught here.
        /// </summary>
        public bool CheckInterval(MitarbeiterBetriebszugehoerigkeitModel model)
        {
            if (model == null)
            {
                throw new ArgumentNullException(nameof(model));
            }
            return _Client.CheckInterval(model);
        }
    }
}
