/*
 * Wraps LookupApiClient for reading, listing, creating, editing and deleting Lookup records, and
 * for testing whether a name is already used. The constructor validates the service address and
 * token and builds the API client that all methods share. Every ID, model and name argument is
 * checked before the call is passed on. A Guid.Empty, null model or blank name throws
 * ArgumentNullException, so the API client never receives one of these from this class.
 */
using System;
using System.Linq;
using System.Net.Http;
using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    public class LookupClient
    {
        /// <summary>
        /// Created once in the constructor and reused by every method.
        /// </summary>
        private readonly LookupApiClient _Client;

        public LookupClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
            {
                throw new ArgumentNullException(nameof(connectionZWService));
            }
            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException(nameof(authenticationToken));
            }
            _Client = new LookupApiClient(httpClient) { BaseUrl = connectionZWService.ToString(), AuthenticationToken = authenticationToken, IsJwt = isJWT };
        }

        public LookupModel Get(Guid id)
        {
            // Guid.Empty counts as a missing ID and is reported as ArgumentNullException for the
            // parameter id. The same rule holds in Delete.
            if (id == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(id));
            }
            return _Client.Get(id);
        }

        /// <summary>
        /// includeWerte defaults to false and is not checked. ToArray copies the returned sequence
        /// into a new array.
        /// </summary>
        public LookupModel[] GetAll(bool includeWerte = false)
        {
            return _Client.GetAll(includeWerte).ToArray();
        }

        /// <summary>
        /// Add returns the model the API client hands back, so callers should use that return value
        /// rather than the object they passed in.
        /// </summary>
        public LookupModel Add(LookupModel addModel)
        {
            if (addModel == null)
            {
                throw new ArgumentNullException(nameof(addModel));
            }
            return _Client.Add(addModel);
        }

        public LookupModel Edit(LookupModel editModel)
        {
            if (editModel == null)
            {
                throw new ArgumentNullException(nameof(editModel));
            }
            return _Client.Edit(editModel);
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
        /// The name must contain a non-whitespace character, so a name such as " " throws.
        /// excludedGuid may be null and is passed on without a check.
        /// </summary>
        public bool ExistsName(string name, Guid? excludedGuid = null)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                throw new ArgumentNullException(nameof(name));
            }
            return _Client.ExistsName(name, excludedGuid);
        }
    }
}
