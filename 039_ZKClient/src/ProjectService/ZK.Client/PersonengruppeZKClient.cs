/*
 * Wraps the generated PersonengruppeApiClient and exposes one read that unpacks the
 * Personengruppen list from the response into an array. The constructors follow the same two
 * patterns as the other clients here.
 */
using System;
using System.Linq;
using System.Net.Http;
using ZK.Client.Interfaces;
using ZK.Service.NSwag;
using Microsoft.Extensions.DependencyInjection;
using RENBETIX.Extensions.ClientCore.Extensions;

namespace ZK.Client
{
    public class PersonengruppeZKClient
    {
        /// <summary>
        /// This is the single inner client. It is readonly and set by whichever constructor runs.
        /// </summary>
        private readonly PersonengruppeApiClient _Client;

        /// <summary>
        /// This is the dependency-injection overload. httpClient.BaseAddress must be set, since it
        /// becomes BaseUrl.
        /// </summary>
        [ActivatorUtilitiesConstructor]
        public PersonengruppeZKClient(HttpClient httpClient, IServiceProvider serviceProvider)
        {
            if (httpClient == null)
            {
                throw new ArgumentNullException(nameof(httpClient));
            }

            if (serviceProvider == null)
            {
                throw new ArgumentNullException(nameof(serviceProvider));
            }

            serviceProvider.CustomizeHttpClient<PersonengruppeZKClient, IZKClientCoreHttpClientBuilder>(httpClient);

            _Client = new PersonengruppeApiClient(httpClient)
            {
                BaseUrl = httpClient.BaseAddress.ToString()
            };
        }

        [Obsolete("Use Constructor with Http Client instead")]
        public PersonengruppeZKClient(Uri connectionZKService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZKService == null)
            {
                throw new ArgumentNullException(nameof(connectionZKService));
            }

            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException(nameof(authenticationToken));
            }

            _Client = new PersonengruppeApiClient(httpClient)
            {
                BaseUrl = connectionZKService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        public PersonengruppeZKModel[] GetAll()
        {
            // Because of ?., a response whose Personengruppen is null yields null rather than an
            // empty array, so callers have to handle null. Otherwise the list is copied into a new
            // array.
            return _Client.GetAll().Personengruppen?.ToArray();
        }
    }
}
