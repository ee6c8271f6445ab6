/*
 * Exposes FehlzeitArt records through a FehlzeitArtApiClient configured once in the constructor.
 * Single-record methods reject an empty id or a null model with ArgumentNullException before any
 * call. Add and Edit return the inner client's model, and list results are copied into arrays.
 */
using System;
using System.Linq;
using System.Net.Http;
using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    public class FehlzeitArtClient
    {
        private readonly FehlzeitArtApiClient _Client;

        public FehlzeitArtClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
            {
                throw new ArgumentNullException(nameof(connectionZWService));
            }

            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException(nameof(authenticationToken));
            }

            _Client = new FehlzeitArtApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        public FehlzeitArtModel[] GetAll()
        {
            return _Client.GetAll().ToArray();
        }

        public FehlzeitArtModel Get(Guid id)
        {
            // An empty Guid counts as a missing id and throws before the request.
            if (Guid.Empty == id)
            {
                throw new ArgumentNullException(nameof(id));
            }

            return _Client.Get(id);
        }

        /// <summary>
        /// Returns the model the inner client sends back after the edit.
        /// </summary>
        public FehlzeitArtModel Edit(FehlzeitArtModel editFehlzeitArtModel)
        {
            if (editFehlzeitArtModel == null)
            {
                throw new ArgumentNullException(nameof(editFehlzeitArtModel));
            }

            return _Client.Edit(editFehlzeitArtModel);
        }

        /// <summary>
        /// Separate from Edit and returns nothing. It uses the same null check on the model.
        /// </summary>
        public void EditExternalToken(FehlzeitArtModel editFehlzeitArtModel)
        {
            if (editFehlzeitArtModel == null)
            {
                throw new ArgumentNullException(nameof(editFehlzeitArtModel));
            }

            _Client.EditExternalToken(editFehlzeitArtModel);
        }

        public FehlzeitArtModel Add(FehlzeitArtModel addFehlzeitArtModel)
        {
            if (addFehlzeitArtModel == null)
            {
                throw new ArgumentNullException(nameof(addFehlzeitArtModel));
            }

            return _Client.Add(addFehlzeitArtModel);
        }

        /// <summary>
        /// As with Get, an empty id throws before the delete request.
        /// </summary>
        public void Delete(Guid id)
        {
            if (Guid.Empty == id)
            {
                throw new ArgumentNullException(nameof(id));
            }

            _Client.Delete(id);
        }

        /// <summary>
        /// Takes no arguments; the result is copied into an array like GetAll.
        /// </summary>
        public FehlzeitArtModel[] GetAllForZuschlagprofil()
        {
            return _Client.GetAllForZuschlagprofil().ToArray();
        }
    }
}
