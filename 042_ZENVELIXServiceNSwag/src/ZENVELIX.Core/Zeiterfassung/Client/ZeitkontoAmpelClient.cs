using System;
using System.Linq;

using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    /// <summary>
    ///     Client to get ZeitkontoAmpel Entity via HTTP.
    /// </summary>
    public class ZeitkontoAmpelClient
    {
        /// <summary>
        /// This client forwards every call without checking arguments. Guid.Empty ids and null
        /// models reach the API client unchanged.
        /// </summary>
        private readonly ZeitkontoAmpelApiClient _Client;

        /// <summary>
        ///     Create an instance of ZeitkontoAmpelClient.
        /// </summary>
        /// <param name="connectionZWService">ZWService connection string address.</param>
        /// <param name="httpClient">Http client.</param>
        /// <param name="authenticationToken">Authentication Token.</param>
        /// <param name="isJWT">Is User Credential JWT.</param>
        public ZeitkontoAmpelClient(Uri connectionZWService, System.Net.Http.HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            // The constructor checks are the only validation in this class.
            if (connectionZWService == null)
            {
                throw new ArgumentNullException(nameof(connectionZWService));
            }

            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException(nameof(authenticationToken));
            }

            this._Client = new ZeitkontoAmpelApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        /// <summary>
        ///     Get Ampel
        /// </summary>
        public ZeitkontoAmpelModel Get(Guid id)
        {
            return _Client.Get(id);
        }

        /// <summary>
        ///     Get all Ampels.
        /// </summary>
        public System.Collections.Generic.List<ZENVELIX.Service.NSwag.ZeitkontoAmpelModel> GetAll()
        {
            // ToList returns a new List, so changes to the list itself do not affect the source
            // collection. The items are the same references.
            return _Client.GetAll().ToList();
        }

        /// <summary>
        ///     Add Ampel
        /// </summary>
        /// <param name="addModel">Data for inserting new Ampel.</param>
        public void Add(ZeitkontoAmpelModel addModel)
        {
            // Add and Edit return nothing, so the caller gets no saved model or id back from these
            // calls.
            _Client.Add(addModel);
        }

        /// <summary>
        ///     Edit Ampel
        /// </summary>
        public void Edit(ZeitkontoAmpelModel editModel)
        {
            _Client.Edit(editModel);
        }

        /// <summary>
        ///     Delete Ampel
        /// </summary>
        public void Delete(Guid id)
        {
            _Client.Delete(id);
        }
    }
}
