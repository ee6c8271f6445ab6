/*
 * Wraps the generated SondertagApiClient for SondertagModel records with get, list, add, edit and
 * delete calls. Before any request, Get and Delete reject Guid.Empty ids and Add and Edit reject
 * null models. The list result is copied into an array.
 */
using System;
using System.Linq;
using System.Net.Http;
using ZK.Client.Interfaces;
using Microsoft.Extensions.DependencyInjection;
using RENBETIX.Extensions.ClientCore.Extensions;
using ZK.Service.NSwag;

namespace ZK.Client
{
    public class SondertagClient
    {
        /// <summary>
        /// This is the single inner client. It is readonly and built once by a constructor.
        /// </summary>
        private readonly SondertagApiClient _Client;

        /// <summary>
        /// This is the overload chosen by dependency injection. httpClient.BaseAddress must already
        /// be set, because its string form becomes the inner client's BaseUrl.
        /// </summary>
        [ActivatorUtilitiesConstructor]
        public SondertagClient(HttpClient httpClient, IServiceProvider serviceProvider)
        {
            if (httpClient == null)
            {
                throw new ArgumentNullException(nameof(httpClient));
            }

            if (serviceProvider == null)
            {
                throw new ArgumentNullException(nameof(serviceProvider));
            }

            serviceProvider.CustomizeHttpClient<SondertagClient, IZKClientCoreHttpClientBuilder>(httpClient);

            _Client = new SondertagApiClient(httpClient)
            {
                BaseUrl = httpClient.BaseAddress.ToString()
            };
        }

        [Obsolete("Use Constructor with Http Client instead")]
        public SondertagClient(Uri connectionZKService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZKService == null)
            {
                throw new ArgumentNullException(nameof(connectionZKService));
            }

            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException(nameof(authenticationToken));
            }

            _Client = new SondertagApiClient(httpClient)
            {
                BaseUrl = connectionZKService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }
        public SondertagModel Get(Guid sondertagId)
        {
            // Guid.Empty counts as a missing id and is reported as ArgumentNullException naming
            // sondertagId.
            if (Guid.Empty == sondertagId)
            {
                throw new ArgumentNullException(nameof(sondertagId));
            }

            return _Client.Get(sondertagId);
        }

        public SondertagModel[] GetAll()
        {
            // The inner result is copied into a new array, so callers can index or change it
            // without touching the inner collection.
            return _Client.GetAll().ToArray();
        }

        public SondertagModel Add(SondertagModel sondertagModel)
        {
            if (sondertagModel == null)
            {
                throw new ArgumentNullException(nameof(sondertagModel));
            }

            return _Client.Add(sondertagModel);
        }

        public SondertagModel Edit(SondertagModel sondertagModel)
        {
            // Only null is rejected; the model is sent to the inner Edit unchanged.
            if (sondertagModel == null)
            {
                throw new ArgumentNullException(nameof(sondertagModel));
            }

            return _Client.Edit(sondertagModel);
        }

        public void Delete(Guid sondertagId)
        {
            // The same empty-id check as in Get runs before the delete request.
            if (Guid.Empty == sondertagId)
            {
                throw new ArgumentNullException(nameof(sondertagId));
            }

            _Client.Delete(sondertagId);
        }

    }
}
