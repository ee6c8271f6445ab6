/*
 * Wraps LookupWertMitarbeiterkategorieApiClient for the links between a LookupWert and employee
 * categories. It can read single links, fetch a plain overview and an assign overview for one
 * LookupWert, and add or delete links in batches. The constructor validates the service address
 * and token and creates the API client every method shares. Single IDs must not be Guid.Empty and
 * arrays must not be null, but array contents are not checked.
 */
using System;
using System.Linq;
using System.Net.Http;
using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    public class LookupWertMitarbeiterkategorieClient
    {
        /// <summary>
        /// Assigned once in the constructor, so every call uses the same address, token and JWT
        /// flag.
        /// </summary>
        private readonly LookupWertMitarbeiterkategorieApiClient _Client;

        public LookupWertMitarbeiterkategorieClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
            {
                throw new ArgumentNullException(nameof(connectionZWService));
            }
            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException(nameof(authenticationToken));
            }
            _Client = new LookupWertMitarbeiterkategorieApiClient(httpClient) { BaseUrl = connectionZWService.ToString(), AuthenticationToken = authenticationToken, IsJwt = isJWT };
        }

        public LookupWertMitarbeiterkategorieModel Get(Guid id)
        {
            // Guid.Empty counts as a missing ID and is reported as ArgumentNullException.
            if (id == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(id));
            }
            return _Client.Get(id);
        }

        /// <summary>
        /// refIdLookupWert identifies the LookupWert whose overview is returned as a single model.
        /// </summary>
        public LookupWertMitarbeiterkategorieUebersichtModel GetUebersicht(Guid refIdLookupWert)
        {
            if (refIdLookupWert == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(refIdLookupWert));
            }
            return _Client.GetUebersicht(refIdLookupWert);
        }

        /// <summary>
        /// Uses the same key and the same check as GetUebersicht but returns the assign overview
        /// model instead.
        /// </summary>
        public LookupWertMitarbeiterkategorieAssignUebersichtModel GetAssignUebersicht(Guid refIdLookupWert)
        {
            if (refIdLookupWert == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(refIdLookupWert));
            }
            return _Client.GetAssignUebersicht(refIdLookupWert);
        }

        /// <summary>
        /// Only a null array is rejected. Elements are forwarded unchecked, and the API client's
        /// result is copied into a new array with ToArray.
        /// </summary>
        public LookupWertMitarbeiterkategorieModel[] AddRange(LookupWertMitarbeiterkategorieModel[] addModels)
        {
            if (addModels == null)
            {
                throw new ArgumentNullException(nameof(addModels));
            }
            return _Client.AddRange(addModels).ToArray();
        }

        /// <summary>
        /// Löschen von LookupWert-Mitarbeiterkategorie
        /// </summary>
        public void DeleteRange(Guid[] ids)
        {
            // Only a null array throws here. An empty array is passed on as is.
            if (ids == null)
            {
                throw new ArgumentNullException(nameof(ids));
            }
            _Client.DeleteRange(ids);
        }
    }
}
