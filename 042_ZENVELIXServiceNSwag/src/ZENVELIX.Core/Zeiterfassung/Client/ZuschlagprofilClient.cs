using System;
using System.Linq;
using System.Net.Http;

using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    /// <summary>
    ///     Client to get ZW_ZUSCHLAGPROFIL Entity via HTTP.
    /// </summary>
    public class ZuschlagprofilClient
    {
        /// <summary>
        /// Every method that takes an id rejects Guid.Empty, and every method that takes a model
        /// rejects null, before forwarding to the API client.
        /// </summary>
        private readonly ZuschlagprofilApiClient _Client;

        /// <summary>
        ///     Create an instance of ZuschlagprofilClient.
        /// </summary>
        /// <param name="connectionZWService">ZWService connection string address.</param>
        /// <param name="httpClient">Http client.</param>
        /// <param name="authenticationToken">Authentication Token.</param>
        /// <param name="isJWT">Is User Credential JWT.</param>
        public ZuschlagprofilClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            // A null address, or a null, empty or whitespace token, throws ArgumentNullException.
            if (connectionZWService == null)
            {
                throw new ArgumentNullException(nameof(connectionZWService));
            }

            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException(nameof(authenticationToken));
            }

            this._Client = new ZuschlagprofilApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        /// <summary>
        ///     Gets zuschlagprofil.
        /// </summary>
        public ZuschlagprofilModel Get(Guid id)
        {
            if (id == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(id));
            }

            return this._Client.Get(id);
        }

        /// <summary>
        ///     Gets all zw_zuschlagprofil.
        /// </summary>
        public ZuschlagprofilModel[] GetAll()
        {
            // ToArray returns a new array owned by the caller.
            return this._Client.GetAll().ToArray();
        }

        /// <summary>
        ///     Add zw_zuschlagprofil.
        /// </summary>
        public ZuschlagprofilModel Add(ZuschlagprofilModel addModel)
        {
            if (addModel == null)
            {
                throw new ArgumentNullException(nameof(addModel));
            }

            // Add and Edit return the model produced by the API client call, not the argument.
            return this._Client.Add(addModel);
        }

        /// <summary>
        ///     Edit zw_zuschlagprofil.
        /// </summary>
        public ZuschlagprofilModel Edit(ZuschlagprofilModel editModel)
        {
            if (editModel == null)
            {
                throw new ArgumentNullException(nameof(editModel));
            }

            return this._Client.Edit(editModel);
        }

        /// <summary>
        ///     Delete zw_zuschlagprofil.
        /// </summary>
        public void Delete(Guid id)
        {
            // Guid.Empty is rejected before the delete request.
            if (id == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(id));
            }

            this._Client.Delete(id);
        }

        /// <summary>
        ///     Gets if a name already exists in the database.
        /// </summary>
        /// <param name="name">Name of the Zuschlagprofil.</param>
        /// <param name="excludedGuid">Optional Guid that should be excluded from the existing requests.</param>
        public bool ExistsName(string name, Guid? excludedGuid = null)
        {
            // Blank names, including whitespace-only ones, throw instead of returning false.
            if (String.IsNullOrWhiteSpace(name))
            {
                throw new ArgumentNullException(nameof(name));
            }

            // excludedGuid is passed on unchanged, null included. This class does not check it
            // against Guid.Empty.
            return this._Client.ExistsName(name, excludedGuid);
        }
    }
}
