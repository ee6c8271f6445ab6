using System;
using System.Net.Http;

using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    /// <summary>
    ///     Client to get ZW_ZUSCHLAGPROFIL_INTERVALL Entity via HTTP.
    /// </summary>
    public class ZuschlagprofilIntervallClient
    {
        /// <summary>
        /// Guid.Empty ids and null models are rejected before the API client is called, except in
        /// GetUebersichtModel.
        /// </summary>
        private readonly ZuschlagprofilIntervallApiClient _Client;

        /// <summary>
        ///     Create an instance of ZuschlagprofilIntervallClient.
        /// </summary>
        /// <param name="connectionZWService">ZWService connection string address.</param>
        /// <param name="httpClient">Http client.</param>
        /// <param name="authenticationToken">Authentication Token.</param>
        /// <param name="isJWT">Is User Credential JWT.</param>
        public ZuschlagprofilIntervallClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            // A null address, or a null, empty or whitespace token, throws ArgumentNullException.
            // String and string are the same type.
            if (connectionZWService == null)
            {
                throw new ArgumentNullException(nameof(connectionZWService));
            }

            if (String.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException(nameof(authenticationToken));
            }

            this._Client = new ZuschlagprofilIntervallApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        /// <summary>
        ///     Gets a ZuschlagprofilIntervall.
        /// </summary>
        /// <param name="id">Id of the ZuschlagprofilIntervall</param>
        /// <returns>The requested ZuschlagprofilIntervallModel</returns>
        public ZuschlagprofilIntervallModel Get(Guid id)
        {
            // Guid.Empty is refused before any request.
            if (id == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(id));
            }

            return this._Client.Get(id);
        }

        /// <summary>
        ///     Gets a ZuschlagprofilIntervallModel.
        /// </summary>
        /// <param name="refIdZuschlagprofil">Id of the ZuschlagProfil</param>
        /// <returns>The requested ZuschlagprofilIntervallUebersichtModel</returns>
        public ZuschlagprofilIntervallUebersichtModel GetUebersichtModel(Guid refIdZuschlagprofil)
        {
            // This wrapper calls the API method GetUebersicht. refIdZuschlagprofil is not checked,
            // so Guid.Empty is forwarded.
            return this._Client.GetUebersicht(refIdZuschlagprofil);
        }

        /// <summary>
        ///     Gets ZuschlagprofilIntervallEditModel with all necessary data.
        /// </summary>
        /// <returns>The requested ZuschlagprofilIntervallEditModel</returns>
        public ZuschlagprofilIntervallEditModel GetEditModel()
        {
            // There is no input and no check, and the result is returned directly.
            return this._Client.GetEditModel();
        }

        /// <summary>
        ///     Save new ZuschlagprofilIntervall
        /// </summary>
        /// <param name="addModel">The model with all relevant data to save new ZuschlagprofilIntervall</param>
        /// <returns>The saved ZuschlagprofilIntervallModel</returns>
        public ZuschlagprofilIntervallModel Add(ZuschlagprofilIntervallModel addModel)
        {
            // A null model throws. The field contents are forwarded as they are.
            if (addModel == null)
            {
                throw new ArgumentNullException(nameof(addModel));
            }

            // The returned model is the API client's result, not the argument passed in.
            return this._Client.Add(addModel);
        }

        /// <summary>
        ///     Save an existing ZuschlagprofilIntervall
        /// </summary>
        /// <param name="editModel">The model with all relevant data to save an existing ZuschlagprofilIntervall</param>
        /// <returns>The saved ZuschlagprofilIntervallModel</returns>
        public ZuschlagprofilIntervallModel Edit(ZuschlagprofilIntervallModel editModel)
        {
            // Like Add, Edit checks only the model reference.
            if (editModel == null)
            {
                throw new ArgumentNullException(nameof(editModel));
            }

            return this._Client.Edit(editModel);
        }

        /// <summary>
        ///     Delete an existing ZuschlagprofilIntervall
        /// </summary>
        /// <param name="id">Id of the ZuschlagprofilIntervall</param>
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
        /// <param name="name">Name of the ZuschlagprofilIntervall</param>
        /// <param name="excludedGuid">Optional Guid that should be excluded from the existing requests.</param>
        /// <returns>True if the name is found in the database</returns>
        public bool ExistsName(string name, Guid? excludedGuid = null)
        {
            // A blank name throws rather than being reported as not existing.
            if (String.IsNullOrWhiteSpace(name))
            {
                throw new ArgumentNullException(nameof(name));
            }

            // excludedGuid is forwarded unchanged. Null is allowed and is not replaced.
            return this._Client.ExistsName(name, excludedGuid);
        }
    }
}
