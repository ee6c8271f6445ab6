/*
 * Offers Zeitzone records through get by id, get all, add, edit and delete, each delegating to one
 * inner API client built in the constructor. Argument checks stop null models and Guid.Empty ids
 * before a request is made. The collection from GetAll is copied into a new array, so callers get
 * a ZeitzoneModel[] whatever sequence type the inner client returns.
 */
using RENBETIX.Extensions.ClientCore.Extensions;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Linq;
using System.Net.Http;

namespace ZK.Client
{
    public class ZeitzoneClient
    {
        private readonly ZK.Service.NSwag.ZeitzoneApiClient _Client;

        [ActivatorUtilitiesConstructor()]
        public ZeitzoneClient(
            HttpClient httpClient,
            IServiceProvider serviceProvider
        )
        {
            if (httpClient == null) throw new ArgumentNullException("httpClient");
            if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

            // Applied to the HttpClient first; the base URL is read only afterwards, so
            // customization that changes the address takes effect.
            serviceProvider.CustomizeHttpClient<ZeitzoneClient, Interfaces.IZKClientCoreHttpClientBuilder>(httpClient);

            _Client = new ZK.Service.NSwag.ZeitzoneApiClient(httpClient);
            _Client.BaseUrl = httpClient.BaseAddress.ToString();
        }

        /// <summary>
        /// The obsolete path sets the token and IsJwt flag directly on the inner client; an empty
        /// or whitespace token throws ArgumentNullException.
        /// </summary>
        [Obsolete("Use Constructor with Http Client instead")]
        public ZeitzoneClient(
            Uri connectionZKService,
            HttpClient httpClient,
            string authenticationToken,
            bool isJWT
        )
        {
            if (connectionZKService == null) throw new ArgumentNullException("connectionZKService");
            if (string.IsNullOrWhiteSpace(authenticationToken)) throw new ArgumentNullException("authenticationToken");

            _Client = new ZK.Service.NSwag.ZeitzoneApiClient(httpClient);
            _Client.BaseUrl = connectionZKService.ToString();
            _Client.AuthenticationToken = authenticationToken;
            _Client.IsJwt = isJWT;
        }

        public ZK.Service.NSwag.ZeitzoneModel Get(
            Guid zeitzoneId)
        {
            // Guid.Empty is treated as no id and stops the lookup before the inner client is
            // called.
            if (Guid.Empty == zeitzoneId) throw new ArgumentNullException("zeitzoneId");

            var response = _Client.Get(zeitzoneId: zeitzoneId);

            return response;
        }

        public ZK.Service.NSwag.ZeitzoneModel[] GetAll()
        {
            var response = _Client.GetAll();

            // ToArray makes a fresh array on each call; an empty result gives an empty array, and
            // a null one makes ToArray throw.
            return response.ToArray();
        }

        public ZK.Service.NSwag.ZeitzoneModel Add(ZK.Service.NSwag.ZeitzoneModel zeitzoneModel)
        {
            // Only null is refused here; the model the inner client returns is what the caller
            // receives.
            if (zeitzoneModel == null) throw new ArgumentNullException("zeitzoneModel");

            var response = _Client.Add(zeitzoneModel);

            return response;
        }

        public ZK.Service.NSwag.ZeitzoneModel Edit(ZK.Service.NSwag.ZeitzoneModel zeitzoneModel)
        {
            if (zeitzoneModel == null) throw new ArgumentNullException("zeitzoneModel");

            var response = _Client.Edit(zeitzoneModel);

            return response;
        }

        public void Delete(
            Guid zeitzoneId)
        {
            // Guid.Empty is rejected as a missing id, so nothing is sent for it.
            if (Guid.Empty == zeitzoneId) throw new ArgumentNullException("zeitzoneId");

            _Client.Delete(zeitzoneId: zeitzoneId);
        }
    }
}
