/*
 * Wraps a grid-settings API client with add, edit and delete operations. The constructor checks
 * the URI and the token and builds the single API client in _Client. Add and Edit reject a null
 * model; Delete forwards its id unchecked.
 */
using System;
using ZENVELIX.Service.NSwag;


namespace ZENVELIX.Client
{
    public class GridSettingsClient
    {
        #region Fields

        /// <summary>
        /// Assigned once in the constructor; every call uses it.
        /// </summary>
        private readonly GridSettingsApiClient _Client;

        #endregion

        #region Construction

        public GridSettingsClient(Uri connectionZWService, System.Net.Http.HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
            {
                throw new ArgumentNullException("connectionZWService");
            }

            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException("authenticationToken");
            }

            _Client = new GridSettingsApiClient(httpClient)
                {
                    BaseUrl = connectionZWService.ToString(),
                    AuthenticationToken = authenticationToken,
                    IsJwt = isJWT,
                };
        }

        #endregion

        #region PublicMethods

        /// <summary>
        /// A null model throws ArgumentNullException, and otherwise the model returned by the API
        /// client is handed back.
        /// </summary>
        public GridSettingsModel Add(GridSettingsModel model)
        {
            if (model == null)
            {
                throw new ArgumentNullException("model");
            }

            var result = _Client.Add(model);
            return result;
        }

    public void Edit(GridSettingsModel model)
    {
      if (model == null)
      {
        throw new ArgumentNullException("model");
      }

      _Client.Edit(model);
    }

    /// <summary>
    /// Guid.Empty is not rejected here and reaches the API client.
    /// </summary>
    public void Delete(Guid id)
    {
      _Client.Delete(id);
    }



        #endregion
    }
}
