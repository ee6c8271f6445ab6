/*
 * Wraps LookupWertGeraetekategorieApiClient for the links between a LookupWert and device
 * categories. It can read single links, fetch two overviews keyed by the LookupWert, and add or
 * delete links in batches. The constructor validates the service address and token and creates the
 * shared API client. Single IDs must not be Guid.Empty, and batch arrays must not be null. Nothing
 * inside a batch array is checked.
 */
using System;
using System.Linq;
using System.Net.Http;
using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    public class LookupWertGeraetekategorieClient
    {
        /// <summary>
        /// Set once in the constructor and used by all five methods.
        /// </summary>
        private readonly LookupWertGeraetekategorieApiClient _Client;

        public LookupWertGeraetekategorieClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
            {
                throw new ArgumentNullException(nameof(connectionZWService));
            }
            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException(nameof(authenticationToken));
            }
            _Client = new LookupWertGeraetekategorieApiClient(httpClient) { BaseUrl = connectionZWService.ToString(), AuthenticationToken = authenticationToken, IsJwt = isJWT };
        }

        public LookupWertGeraetekategorieModel Get(Guid id)
        {
            // Guid.Empty throws ArgumentNullException before the API client is called.
            if (id == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(id));
            }
            return _Client.Get(id);
        }

        /// <summary>
        /// GetUebersicht and GetAssignUebersicht take the same refIdLookupWert and apply the same
        /// Guid.Empty check. They differ only in the API client method they call and in the model
        /// type they return.
        /// </summary>
        public LookupWertGeraetekategorieUebersichtModel GetUebersicht(Guid refIdLookupWert)
        {
            if (refIdLookupWert == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(refIdLookupWert));
            }
            return _Client.GetUebersicht(refIdLookupWert);
        }

        public LookupWertGeraetekategorieAssignUebersichtModel GetAssignUebersicht(Guid refIdLookupWert)
        {
            if (refIdLookupWert == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(refIdLookupWert));
            }
            return _Client.GetAssignUebersicht(refIdLookupWert);
        }

        /// <summary>
        /// Only the array reference is checked. An empty array or null elements pass through, and
        /// the returned sequence is copied into a new array.
        /// </summary>
        public LookupWertGeraetekategorieModel[] AddRange(LookupWertGeraetekategorieModel[] addModels)
        {
            if (addModels == null)
            {
                throw new ArgumentNullException(nameof(addModels));
            }
            return _Client.AddRange(addModels).ToArray();
        }

        /// <summary>
        /// Löschen von LookupWert-Geraetekategorie
        /// </summary>
        public void DeleteRange(Guid[] ids)
        {
            // Same rule as AddRange: a null array throws, but an empty array or Guid.Empty entries
            // go on to the API client unchanged.
            if (ids == null)
            {
                throw new ArgumentNullException(nameof(ids));
            }
            _Client.DeleteRange(ids);
        }
    }
}
