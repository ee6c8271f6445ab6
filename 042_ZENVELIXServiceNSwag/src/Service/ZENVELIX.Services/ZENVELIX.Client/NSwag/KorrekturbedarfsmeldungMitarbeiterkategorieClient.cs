/*
 * Wraps an API client that links a Korrekturbedarfsmeldung to Mitarbeiterkategorie records. It
 * fetches two overview models for one meldung id and adds or deletes links in batches. The
 * constructor checks the URI and the token and builds the single API client in _Client. Each
 * method checks its argument, then forwards the call.
 */
using System;
using System.Linq;
using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    public class KorrekturbedarfsmeldungMitarbeiterkategorieClient
    {
        #region Fields

        /// <summary>
        /// Created once in the constructor and used by all four operations.
        /// </summary>
        private readonly KorrekturbedarfsmeldungMitarbeiterkategorieApiClient _Client;

        #endregion

        #region Construction

        /// <summary>
        /// Throws ArgumentNullException for a null URI or a blank token before the API client
        /// exists.
        /// </summary>
        public KorrekturbedarfsmeldungMitarbeiterkategorieClient(Uri connectionZWService, System.Net.Http.HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
            {
                throw new ArgumentNullException("connectionZWService");
            }

            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException("authenticationToken");
            }

            _Client = new KorrekturbedarfsmeldungMitarbeiterkategorieApiClient(httpClient)
                {
                    BaseUrl = connectionZWService.ToString(),
                    AuthenticationToken = authenticationToken,
                    IsJwt = isJWT,
                };
        }

        #endregion

        #region PublicMethods

        public KorrekturbedarfsmeldungMitarbeiterkategorieUebersichtModel GetUebersichtModel(Guid refIdKorrekturbedarfsmeldung)
        {
            // An empty Guid is treated as a missing reference and raises ArgumentNullException;
            // GetAssignUebersichtModel applies the same rule.
            if (refIdKorrekturbedarfsmeldung == Guid.Empty)
            {
                throw new ArgumentNullException("refIdKorrekturbedarfsmeldung");
            }

            var result = _Client.GetUebersichtModel(refIdKorrekturbedarfsmeldung);
            return result;
        }

        public KorrekturbedarfsmeldungMitarbeiterkategorieAssignUebersichtModel GetAssignUebersichtModel(Guid refIdKorrekturbedarfsmeldung)
        {
            if (refIdKorrekturbedarfsmeldung == Guid.Empty)
            {
                throw new ArgumentNullException("refIdKorrekturbedarfsmeldung");
            }

            var result = _Client.GetAssignUebersichtModel(refIdKorrekturbedarfsmeldung);
            return result;
        }

        public KorrekturbedarfsmeldungMitarbeiterkategorieModel[] AddRange(KorrekturbedarfsmeldungMitarbeiterkategorieModel[] addModels)
        {
            // Only the array itself is checked: an empty array is passed on, and null elements
            // inside it are not looked at here.
            if (addModels == null)
            {
                throw new ArgumentNullException("addModels");
            }

            var result = _Client.AddRange(addModels);
            // The returned sequence is copied into an array; a null result would make ToArray
            // throw ArgumentNullException.
            return result.ToArray();
        }

        public void DeleteRange(Guid[] ids)
        {
            // A null array throws, but an empty array passes the check and is forwarded unchanged.
            if (ids == null)
            {
                throw new ArgumentNullException("ids");
            }

            _Client.DeleteRange(ids);
        }

        #endregion
    }
}
