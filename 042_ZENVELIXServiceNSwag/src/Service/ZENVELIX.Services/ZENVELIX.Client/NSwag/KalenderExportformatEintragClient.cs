/*
 * Wraps an API client for calendar export-format entries: list all, fetch a create model, add,
 * get, edit and delete. The constructor checks the URI and the token and builds the single API
 * client kept in _Client. Every method forwards to that client; only Add and Edit check their
 * argument.
 */
using System;
using System.Collections.Generic;
using ZENVELIX.Service.NSwag;


namespace ZENVELIX.Client
{
    public class KalenderExportformatEintragClient
    {
        #region Fields

        /// <summary>
        /// Set once in the constructor, so all calls share its base URL, token and HttpClient.
        /// </summary>
        private readonly KalenderExportformatEintragApiClient _Client;

        #endregion

        #region Construction

        /// <summary>
        /// Throws ArgumentNullException, named via nameof, for a null URI or a null, empty or
        /// whitespace-only token.
        /// </summary>
        public KalenderExportformatEintragClient(Uri connectionZWService, System.Net.Http.HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
            {
                throw new ArgumentNullException(nameof(connectionZWService));
            }

            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException(nameof(authenticationToken));
            }

            _Client = new KalenderExportformatEintragApiClient(httpClient)
                {
                    BaseUrl = connectionZWService.ToString(),
                    AuthenticationToken = authenticationToken,
                    IsJwt = isJWT,
                };
        }

        #endregion

        #region PublicMethods

        public ICollection<KalenderExportformatEintragModel> GetAll()
        {
            // The API client's collection is returned directly rather than copied.
            var result = _Client.GetAll();
            return result;
        }

        public KalenderExportformatEintragCreateModel GetCreateModel()
        {
            // This takes no arguments and returns the API client's create model unchanged.
            var result = _Client.GetCreateModel();
            return result;
        }

        public void Add(KalenderExportformatEintragModel model)
        {
            // A null model throws before any call; the properties of a non-null model are not
            // validated here.
            if (model == null)
            {
                throw new ArgumentNullException(nameof(model));
            }

            _Client.Add(model);
      }

      public KalenderExportformatEintragModel Get(Guid id)
      {
        // Unlike the model methods, Get and Delete accept Guid.Empty and pass it on.
        var result = _Client.Get(id);
        return result;
      }


      public void Edit(KalenderExportformatEintragModel model)
      {
        if (model == null)
        {
          throw new ArgumentNullException(nameof(model));
        }

        _Client.Edit(model);
      }

      public void Delete(Guid id)
      {
        _Client.Delete(id);
      }

      #endregion
    }
}
