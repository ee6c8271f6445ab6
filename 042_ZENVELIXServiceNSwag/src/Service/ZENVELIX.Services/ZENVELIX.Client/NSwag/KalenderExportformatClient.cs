/*
 * Wraps an API client for calendar export formats, giving list, get, add, edit and delete
 * operations. The constructor checks the URI and the token and builds the one API client stored in
 * _Client. Each method forwards directly to that client; only the model-taking methods check for
 * null.
 */
using System;
using System.Collections.Generic;
using ZENVELIX.Service.NSwag;


namespace ZENVELIX.Client
{
    public class KalenderExportformatClient
    {
        #region Fields

        /// <summary>
        /// Assigned once in the constructor and shared by every method of the instance.
        /// </summary>
        private readonly KalenderExportformatApiClient _Client;

        #endregion

        #region Construction

        public KalenderExportformatClient(Uri connectionZWService, System.Net.Http.HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
            {
                throw new ArgumentNullException("connectionZWService");
            }

            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException("authenticationToken");
            }

            _Client = new KalenderExportformatApiClient(httpClient)
                {
                    BaseUrl = connectionZWService.ToString(),
                    AuthenticationToken = authenticationToken,
                    IsJwt = isJWT,
                };
        }

        #endregion

        #region PublicMethods

        public ICollection<KalenderExportformatModel> GetAll()
        {
            // The collection object from the API client is returned as is, without being copied,
            // so the caller gets whatever that client produced, including null.
            var result = _Client.GetAll();
            return result;
        }

        /// <summary>
        /// Add and Edit reject a null model with ArgumentNullException, but nothing is returned, so
        /// the caller does not get back any id assigned on add.
        /// </summary>
        public void Add(KalenderExportformatModel model)
        {
            if (model == null)
            {
                throw new ArgumentNullException(nameof(model));
            }

            _Client.Add(model);
      }

      public KalenderExportformatModel Get(Guid id)
      {
        // The id is not checked, so Guid.Empty is passed through here and in Delete.
        var result = _Client.Get(id);
        return result;
      }


      public void Edit(KalenderExportformatModel model)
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
