/*
 * Wraps the generated MitarbeiterkategorieApiClient after checking the service address and token.
 * Each method that takes an argument refuses a missing one (an empty Guid, a null model or a blank
 * string) with ArgumentNullException, then forwards. GetAll copies its result into an array.
 */
using System;
using ZENVELIX.Service.NSwag;
using System.Linq;
using System.Net.Http;

namespace ZENVELIX.Client
{
    public class MitarbeiterkategorieClient
    {
        private readonly MitarbeiterkategorieApiClient _Client;

        public MitarbeiterkategorieClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
                throw new ArgumentNullException(nameof(connectionZWService));
            if (string.IsNullOrWhiteSpace(authenticationToken))
                throw new ArgumentNullException(nameof(authenticationToken));

            _Client = new MitarbeiterkategorieApiClient(httpClient) { BaseUrl = connectionZWService.ToString(), AuthenticationToken = authenticationToken, IsJwt = isJWT };
        }

        /// <summary>
        /// Guid.Empty is treated as a missing id and throws ArgumentNullException.
        /// </summary>
        public MitarbeiterkategorieModel Get(Guid id)
        {
            if (Guid.Empty == id)
                throw new ArgumentNullException(nameof(id));

            return _Client.Get(id);
        }

        public MitarbeiterkategorieModel Add(MitarbeiterkategorieModel mitarbeiterkategorieModel)
        {
            if (mitarbeiterkategorieModel == null)
                throw new ArgumentNullException(nameof(mitarbeiterkategorieModel));

            return _Client.Add(mitarbeiterkategorieModel);
        }

        /// <summary>
        /// A name of only whitespace is refused here; excludedGuid defaults to null and is passed
        /// on unchanged.
        /// </summary>
        public bool ExistsName(string mitarbeiterkategorieName, Guid? excludedGuid = null)
        {
            if (string.IsNullOrWhiteSpace(mitarbeiterkategorieName))
                throw new ArgumentNullException(nameof(mitarbeiterkategorieName));

            return _Client.ExistsName(mitarbeiterkategorieName, excludedGuid);
        }

        /// <summary>
        /// Same pattern as ExistsName, but for the Kuerzel value: a blank value throws before any
        /// call.
        /// </summary>
        public bool ExistsKuerzel(string mitarbeiterkategorieKuerzel, Guid? excludedGuid = null)
        {
            if (string.IsNullOrWhiteSpace(mitarbeiterkategorieKuerzel))
                throw new ArgumentNullException(nameof(mitarbeiterkategorieKuerzel));

            return _Client.ExistsKuerzel(mitarbeiterkategorieKuerzel, excludedGuid);
        }

        public MitarbeiterkategorieModel[] GetAll()
        {
            return _Client.GetAll().ToArray();
        }

        /// <summary>
        /// Refuses only a null model; field contents go to the API client as given.
        /// </summary>
        public MitarbeiterkategorieModel Edit(MitarbeiterkategorieModel mitarbeiterkategorieModel)
        {
            if (mitarbeiterkategorieModel == null)
                throw new ArgumentNullException(nameof(mitarbeiterkategorieModel));

            return _Client.Edit(mitarbeiterkategorieModel);
        }

        /// <summary>
        /// Returns nothing; an empty id throws ArgumentNullException before the API client is
        /// called.
        /// </summary>
        public void Delete(Guid mitarbeiterkategorieId)
        {
            if (mitarbeiterkategorieId == Guid.Empty)
                throw new ArgumentNullException(nameof(mitarbeiterkategorieId));

            _Client.Delete(mitarbeiterkategorieId);
        }
    }
}
