/*
 * Reads presence records (AnwesenheitModel) and posts an access-release event through one
 * AnwesenheitApiClient held for the object's lifetime. Two constructors build it. The preferred
 * one is chosen by dependency injection and lets a registered customization adjust the HttpClient
 * before its base address is read. The obsolete one takes the address, token and JWT flag
 * explicitly. Each public method forwards to the inner client, and list results are turned into
 * arrays.
 */
using System;
using System.Linq;
using System.Net.Http;
using RENBETIX.Extensions.ClientCore.Extensions;
using Microsoft.Extensions.DependencyInjection;
using ZK.Client.Interfaces;
using ZK.Service.NSwag;

namespace ZK.Client
{
    public class AnwesenheitClient
    {
        /// <summary>
        /// Set once in a constructor and shared by every call, so all requests use the same base
        /// URL and authentication settings.
        /// </summary>
        private readonly AnwesenheitApiClient _Client;

        /// <summary>
        /// ActivatorUtilities picks this constructor when the class is built from a service
        /// provider. Customization runs before BaseAddress is read, so the base URL is the one the
        /// client has after customization. The HttpClient must have a BaseAddress by then.
        /// </summary>
        [ActivatorUtilitiesConstructor]
        public AnwesenheitClient(
            HttpClient httpClient,
            IServiceProvider serviceProvider)
        {
            if (httpClient == null) throw new ArgumentNullException(nameof(httpClient));
            if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

            serviceProvider.CustomizeHttpClient<AnwesenheitClient, IZKClientCoreHttpClientBuilder>(httpClient);

            _Client = new AnwesenheitApiClient(httpClient)
            {
                BaseUrl = httpClient.BaseAddress.ToString(),
            };
        }


        /// <summary>
        /// Takes the base URL from the supplied Uri rather than from the HttpClient. The token and
        /// JWT flag are set on the inner client directly, with no customization step.
        /// </summary>
        [Obsolete("Use Constructor with Http Client instead")]
        public AnwesenheitClient(Uri connectionZKService, HttpClient httpClient, string authenticationToken,
            bool isJWT)
        {
            if (connectionZKService == null) throw new ArgumentNullException("connectionZKService");
            if (string.IsNullOrWhiteSpace(authenticationToken)) throw new ArgumentNullException("authenticationToken");

            _Client = new AnwesenheitApiClient(httpClient)
            {
                BaseUrl = connectionZKService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        public AnwesenheitModel[] GetAll()
        {
            // ToArray copies the returned sequence into a new array on every call.
            return _Client.GetAll().ToArray();
        }

        public AnwesenheitModel Get(Guid refIdPersonAnwesenheit)
        {
            return _Client.Get(refIdPersonAnwesenheit);
        }

        /// <summary>
        /// A null model is rejected locally, before any request. The boolean is passed back exactly
        /// as the inner client returns it.
        /// </summary>
        public bool AddEreignisZutrittFreigeben(PersonAnwesenheitModel personAnwesenheitModel)
        {
            if (personAnwesenheitModel == null) throw new ArgumentNullException(nameof(personAnwesenheitModel));

            return _Client.AddEreignisZutrittFreigeben(personAnwesenheitModel);
        }
    }
}
