/*
 * Manages Zeitlinie records one at a time: fetch by id, add, edit and delete, each forwarded to an
 * inner API client after a null or Guid.Empty check. There is no listing call here. The inner
 * client is fully set up by the constructor, either from an injected, customized HttpClient or
 * from an explicit address plus token, and is then reused for every call.
 */
using RENBETIX.Extensions.ClientCore.Extensions;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Net.Http;

namespace ZK.Client
{
    public class ZeitlinieClient
    {
        private readonly ZK.Service.NSwag.ZeitlinieApiClient _Client;

        [ActivatorUtilitiesConstructor()]
        public ZeitlinieClient(
            HttpClient httpClient,
            IServiceProvider serviceProvider
        )
        {
            if (httpClient == null) throw new ArgumentNullException("httpClient");
            if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

            // Applied before the inner client is created, so the customized HttpClient is the one
            // it wraps.
            serviceProvider.CustomizeHttpClient<ZeitlinieClient, Interfaces.IZKClientCoreHttpClientBuilder>(httpClient);

            _Client = new ZK.Service.NSwag.ZeitlinieApiClient(httpClient);
            // The HttpClient's BaseAddress must be non-null at this point, since ToString is
            // called on it.
            _Client.BaseUrl = httpClient.BaseAddress.ToString();
        }

        /// <summary>
        /// Kept for callers that pass address, HttpClient and token themselves; the customization
        /// hook is not used on this path.
        /// </summary>
        [Obsolete("Use Constructor with Http Client instead")]
        public ZeitlinieClient(
            Uri connectionZKService,
            HttpClient httpClient,
            string authenticationToken,
            bool isJWT
        )
        {
            if (connectionZKService == null) throw new ArgumentNullException("connectionZKService");
            if (string.IsNullOrWhiteSpace(authenticationToken)) throw new ArgumentNullException("authenticationToken");

            _Client = new ZK.Service.NSwag.ZeitlinieApiClient(httpClient);
            _Client.BaseUrl = connectionZKService.ToString();
            _Client.AuthenticationToken = authenticationToken;
            _Client.IsJwt = isJWT;
        }

        public ZK.Service.NSwag.ZeitlinieModel Get(
            Guid zeitlinieId)
        {
            // An empty Guid is rejected as a missing id before any request.
            if (Guid.Empty == zeitlinieId) throw new ArgumentNullException("zeitlinieId");

            var response = _Client.Get(zeitlinieId: zeitlinieId);

            return response;
        }

        public ZK.Service.NSwag.ZeitlinieModel Add(ZK.Service.NSwag.ZeitlinieModel zeitlinieModel)
        {
            // Add and Edit refuse only a null model and return the inner client's result rather
            // than the argument.
            if (zeitlinieModel == null) throw new ArgumentNullException("zeitlinieModel");

            var response = _Client.Add(zeitlinieModel);

            return response;
        }

        public ZK.Service.NSwag.ZeitlinieModel Edit(ZK.Service.NSwag.ZeitlinieModel zeitlinieModel)
        {
            if (zeitlinieModel == null) throw new ArgumentNullException("zeitlinieModel");

            var response = _Client.Edit(zeitlinieModel);

            return response;
        }

        public void Delete(
            Guid zeitlinieId)
        {
            // Delete has no return value; the empty id check is the only guard before the call.
            if (Guid.Empty == zeitlinieId) throw new ArgumentNullException("zeitlinieId");

            _Client.Delete(zeitlinieId: zeitlinieId);
        }
    }
}
