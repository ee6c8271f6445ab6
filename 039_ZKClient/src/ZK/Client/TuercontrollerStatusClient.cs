/*
 * Wraps a single status query for one Tuercontroller around an inner API client that one of two
 * constructors sets up. The injected constructor first applies the registered customization to the
 * HttpClient and then takes the base URL from its BaseAddress, while the obsolete one sets
 * address, token and token kind directly from its arguments.
 */
using RENBETIX.Extensions.ClientCore.Extensions;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Net.Http;

namespace ZK.Client
{
    public class TuercontrollerStatusClient
    {
        private readonly ZK.Service.NSwag.TuercontrollerStatusApiClient _Client;

        [ActivatorUtilitiesConstructor()]
        public TuercontrollerStatusClient(
            HttpClient httpClient,
            IServiceProvider serviceProvider
        )
        {
            if (httpClient == null) throw new ArgumentNullException("httpClient");
            if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

            // Must run before BaseAddress is read, so the base URL reflects the HttpClient after
            // customization.
            serviceProvider.CustomizeHttpClient<TuercontrollerStatusClient, Interfaces.IZKClientCoreHttpClientBuilder>(httpClient);

            _Client = new ZK.Service.NSwag.TuercontrollerStatusApiClient(httpClient);
            _Client.BaseUrl = httpClient.BaseAddress.ToString();
        }
        [Obsolete("Use Constructor with Http Client instead")]
        public TuercontrollerStatusClient(
            Uri connectionZKService,
            HttpClient httpClient,
            string authenticationToken,
            bool isJWT
        )
        {
            if (connectionZKService == null) throw new ArgumentNullException("connectionZKService");
            if (string.IsNullOrWhiteSpace(authenticationToken)) throw new ArgumentNullException("authenticationToken");

            _Client = new ZK.Service.NSwag.TuercontrollerStatusApiClient(httpClient);
            _Client.BaseUrl = connectionZKService.ToString();
            _Client.AuthenticationToken = authenticationToken;
            _Client.IsJwt = isJWT;
        }

        public ZK.Service.NSwag.TuercontrollerStatusModel GetLastest(Guid tuercontrollerId)
        {
            // An empty Guid is treated as missing and rejected before any request; the status
            // model is returned exactly as the inner client gives it.
            if (Guid.Empty == tuercontrollerId) throw new ArgumentNullException("tuercontrollerId");

            var response = _Client.GetLastest(tuercontrollerId: tuercontrollerId);

            return response;
        }
    }
}
