/*
 * Wraps LookupWertApiClient for single LookupWert records and for the overview of all values under
 * one Lookup. The constructor validates the service address and token and creates the API client
 * shared by every method. Each method first rejects a Guid.Empty ID or a null model with
 * ArgumentNullException and then forwards the call. Add and Edit return the model the API client
 * sends back.
 */
using System;
using System.Net.Http;
using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    public class LookupWertClient
    {
        /// <summary>
        /// Assigned only in the constructor, so its configuration cannot change afterwards.
        /// </summary>
        private readonly LookupWertApiClient _Client;

        public LookupWertClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
            {
                throw new ArgumentNullException(nameof(connectionZWService));
            }
            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException(nameof(authenticationToken));
            }
            _Client = new LookupWertApiClient(httpClient) { BaseUrl = connectionZWService.ToString(), AuthenticationToken = authenticationToken, IsJwt = isJWT };
        }

        public LookupWertModel Get(Guid id)
        {
            // Guid.Empty is treated as a missing ID; this check runs before any call is passed on.
            if (id == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(id));
            }
            return _Client.Get(id);
        }

        /// <summary>
        /// refIdLookup refers to the parent Lookup, and an empty value fails in the same way as an
        /// empty id.
        /// </summary>
        public LookupWertUebersichtModel GetLookupWertUebersicht(Guid refIdLookup)
        {
            if (refIdLookup == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(refIdLookup));
            }
            // Returns one overview model for the whole Lookup, not an array.
            return _Client.GetLookupWertUebersicht(refIdLookup);
        }

        public LookupWertModel Add(LookupWertModel addModel)
        {
            if (addModel == null)
            {
                throw new ArgumentNullException(nameof(addModel));
            }
            // A model that passes the null check goes on unchanged; its fields are not inspected
            // here.
            return _Client.Add(addModel);
        }

        public LookupWertModel Edit(LookupWertModel editModel)
        {
            if (editModel == null)
            {
                throw new ArgumentNullException(nameof(editModel));
            }
            return _Client.Edit(editModel);
        }

        /// <summary>
        /// Delete returns nothing, so only a thrown exception signals a problem to the caller.
        /// </summary>
        public void Delete(Guid id)
        {
            if (id == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(id));
            }
            _Client.Delete(id);
        }
    }
}
