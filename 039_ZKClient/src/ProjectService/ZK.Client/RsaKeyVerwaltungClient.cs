/*
 * Wraps the generated RsaKeyVerwaltungApiClient with four calls that take no arguments and forward
 * directly. The wrapper adds no validation, and any result is passed back unchanged.
 */
using System;
using System.Net.Http;
using ZK.Client.Interfaces;
using ZK.Service.NSwag;
using Microsoft.Extensions.DependencyInjection;
using RENBETIX.Extensions.ClientCore.Extensions;

namespace ZK.Client
{
    public class RsaKeyVerwaltungClient
    {
        /// <summary>
        /// This is the single inner client. It is readonly and assigned by one of the constructors.
        /// </summary>
        private readonly RsaKeyVerwaltungApiClient _Client;

        /// <summary>
        /// Dependency injection uses this overload. httpClient.BaseAddress must be set, since its
        /// string form becomes BaseUrl.
        /// </summary>
        [ActivatorUtilitiesConstructor]
        public RsaKeyVerwaltungClient(HttpClient httpClient, IServiceProvider serviceProvider)
        {
            if (httpClient == null)
            {
                throw new ArgumentNullException(nameof(httpClient));
            }

            if (serviceProvider == null)
            {
                throw new ArgumentNullException(nameof(serviceProvider));
            }

            serviceProvider.CustomizeHttpClient<RsaKeyVerwaltungClient, IZKClientCoreHttpClientBuilder>(httpClient);

            _Client = new RsaKeyVerwaltungApiClient(httpClient)
            {
                BaseUrl = httpClient.BaseAddress.ToString()
            };
        }

        [Obsolete("Use Constructor with Http Client instead")]
        public RsaKeyVerwaltungClient(Uri connectionZKService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZKService == null)
            {
                throw new ArgumentNullException(nameof(connectionZKService));
            }

            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException(nameof(authenticationToken));
            }

            _Client = new RsaKeyVerwaltungApiClient(httpClient)
            {
                BaseUrl = connectionZKService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }
        public RsaKeyVerwaltungModel Get()
        {
            return _Client.Get();
        }

        public string GetPublicRsaKey()
        {
            // The key is returned as the string the inner client yields, with no parsing or
            // checking here.
            return _Client.GetPublicRsaKey();
        }

        public bool Create()
        {
            // The bool from the inner Create is passed back unchanged, and this wrapper does not
            // interpret it.
            return _Client.Create();
        }

        public void Delete()
        {
            _Client.Delete();
        }
    }
}
