/*
 * Wraps an API client that links Kontoinformation records to Mitarbeiterkategorie records. It
 * fetches two overview models for one Kontoinformation id and adds or deletes links in batches.
 * The constructor checks the URI and the token and builds the single API client in _Client. No
 * public method checks its arguments; each one forwards them unchanged.
 */
using System;
using System.Collections.Generic;
using ZENVELIX.Service.NSwag;


namespace ZENVELIX.Client
{
    public class KontoinformationMitarbeiterkategorieClient
    {
        #region Fields

        /// <summary>
        /// Created once in the constructor and used by all four methods.
        /// </summary>
        private readonly KontoinformationMitarbeiterkategorieApiClient _Client;

        #endregion

        #region Construction

        /// <summary>
        /// A null URI or a null, empty or whitespace-only token throws ArgumentNullException.
        /// </summary>
        public KontoinformationMitarbeiterkategorieClient(Uri connectionZWService, System.Net.Http.HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
            {
                throw new ArgumentNullException("connectionZWService");
            }

            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException("authenticationToken");
            }

            _Client = new KontoinformationMitarbeiterkategorieApiClient(httpClient)
                {
                    BaseUrl = connectionZWService.ToString(),
                    AuthenticationToken = authenticationToken,
                    IsJwt = isJWT,
                };
        }

        #endregion

        #region PublicMethods

        public KontoinformationMitarbeiterkategorieUebersichtModel GetUebersichtModel(Guid refIdKontoinformation)
        {
            // Guid.Empty is not rejected here, unlike the matching method in the
            // Korrekturbedarfsmeldung variant.
            var result = _Client.GetUebersichtModel(refIdKontoinformation);
            return result;
        }

        public KontoinformationMitarbeiterkategorieAssignUebersichtModel GetAssignUebersichtModel(Guid refIdKontoinformation)
        {
            var result = _Client.GetAssignUebersichtModel(refIdKontoinformation);
            return result;
        }


        public void AddRange(IEnumerable<KontoinformationMitarbeiterkategorieModel> addModels)
        {
            // The sequence is handed over as given, without being copied into an array, and null
            // is not checked.
            _Client.AddRange(addModels);
        }

        public void DeleteRange(IEnumerable<Guid> ids)
        {
            // As with AddRange, null or empty id sequences are forwarded unchanged.
            _Client.DeleteRange(ids);
        }

        #endregion
    }
}
