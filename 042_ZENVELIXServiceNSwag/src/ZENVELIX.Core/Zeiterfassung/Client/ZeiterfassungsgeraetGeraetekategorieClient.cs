/*
 * Wraps a generated API client for one record type behind synchronous get, list, add and delete
 * calls. The constructor checks the connection address and token, then builds a single
 * ZeiterfassungsgeraetGeraetekategorieApiClient that carries the base URL, token and JWT flag.
 * That client is stored once and reused by every method. Each method rejects an empty Guid or a
 * null model with ArgumentNullException before any request is made. Results are passed back
 * unchanged, except that the list call copies its result into an array.
 */
using System;
using System.Linq;

using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    /// <summary>
    ///     Client to get zw_uzeiterfassungsgeraets Entity via HTTP.
    /// </summary>
    public class ZeiterfassungsgeraetGeraetekategorieClient
    {
        /// <summary>
        /// Assigned only in the constructor, so every call on this instance uses the same base URL,
        /// token and JWT setting.
        /// </summary>
        private readonly ZeiterfassungsgeraetGeraetekategorieApiClient _Client;

        /// <summary>
        ///     Create an instance of ZeiterfassungsgeraetGeraetekategorieClient.
        /// </summary>
        /// <param name="connectionZWService">ZWService connection string address.</param>
        /// <param name="httpClient">Http client.</param>
        /// <param name="authenticationToken">Authentication Token.</param>
        /// <param name="isJWT">Is User Credential JWT.</param>
        public ZeiterfassungsgeraetGeraetekategorieClient(Uri connectionZWService, System.Net.Http.HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            // Checked first because the initializer below calls ToString on this Uri, which would
            // otherwise fail with a NullReferenceException instead of a named argument error.
            if (connectionZWService == null)
            {
                throw new ArgumentNullException(nameof(connectionZWService));
            }

            // Whitespace-only tokens such as "  " are rejected as well, so ArgumentNullException
            // is also thrown for values that are not null.
            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException(nameof(authenticationToken));
            }

            this._Client = new ZeiterfassungsgeraetGeraetekategorieApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        /// <summary>
        ///     Gets ZeiterfassungsgeraetGeraetekategorieModel.
        /// </summary>
        /// <param name="zeiterfassungsgeraetGeraetekategorieId">ZeiterfassungsgeraetGeraetekategorie id for  ZeiterfassungsgeraetGeraetekategorieModel.</param>
        public ZeiterfassungsgeraetGeraetekategorieModel Get(Guid zeiterfassungsgeraetGeraetekategorieId)
        {
            // Guid.Empty is treated like a missing id, so no request goes out for an all-zero id.
            if (zeiterfassungsgeraetGeraetekategorieId == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(zeiterfassungsgeraetGeraetekategorieId));
            }

            return this._Client.Get(zeiterfassungsgeraetGeraetekategorieId);
        }

        /// <summary>
        ///     Gets all ZeiterfassungsgeraetGeraetekategorieModel for a Zeiterfassungsgeraet.
        /// </summary>
        /// <param name="refIdZeiterfassungsgeraet">Id of the Zeiterfassungsgeraet.</param>
        public ZeiterfassungsgeraetGeraetekategorieModel[] GetAllForZeiterfassungsgeraet(Guid refIdZeiterfassungsgeraet)
        {
            if (refIdZeiterfassungsgeraet == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(refIdZeiterfassungsgeraet));
            }

            // ToArray copies the returned collection into a new array, so later changes to the
            // array do not touch the API client's collection.
            return this._Client.GetAllForZeiterfassungsgeraet(refIdZeiterfassungsgeraet).ToArray();
        }

        /// <summary>
        ///     Add ZeiterfassungsgeraetGeraetekategorieModel.
        /// </summary>
        /// <param name="zeiterfassungsgeraetGeratekategorieModel">Data for inserting new ZeiterfassungsgeraetGeraetekategorie.</param>
        public ZeiterfassungsgeraetGeraetekategorieModel Add(ZeiterfassungsgeraetGeraetekategorieModel zeiterfassungsgeraetGeratekategorieModel)
        {
            // Only null is rejected here; the model's fields are passed on without being checked.
            if (zeiterfassungsgeraetGeratekategorieModel == null)
            {
                throw new ArgumentNullException(nameof(zeiterfassungsgeraetGeratekategorieModel));
            }

            return this._Client.Add(zeiterfassungsgeraetGeratekategorieModel);
        }

        /// <summary>
        ///     Delete ZeiterfassungsgeraetGeraetekategorieModel.
        /// </summary>
        public void Delete(Guid zeiterfassungsgeraetGeraetekategorieId)
        {
            if (zeiterfassungsgeraetGeraetekategorieId == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(zeiterfassungsgeraetGeraetekategorieId));
            }

            this._Client.Delete(zeiterfassungsgeraetGeraetekategorieId);
        }
    }
}
