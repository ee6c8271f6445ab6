/*
 * Looks up the type category, as a plain string, for either an Eingang or an Einganggruppe by
 * forwarding the id to an inner API client. Both lookups reject Guid.Empty first, and the inner
 * client is configured entirely in the constructors, so no further setup call is needed before
 * use.
 */
using RENBETIX.Extensions.ClientCore.Extensions;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Net.Http;

namespace ZK.Client
{
    public class TuercontrollerTypCategorieClient
    {
        /// <summary>
        /// Holds the configured inner client; it is never replaced after construction.
        /// </summary>
        private readonly ZK.Service.NSwag.TuercontrollerTypCategorieApiClient _Client;

        [ActivatorUtilitiesConstructor()]
        public TuercontrollerTypCategorieClient(
            HttpClient httpClient,
            IServiceProvider serviceProvider
        )
        {
            if (httpClient == null) throw new ArgumentNullException("httpClient");
            if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

            serviceProvider.CustomizeHttpClient<TuercontrollerTypCategorieClient, Interfaces.IZKClientCoreHttpClientBuilder>(httpClient);

            _Client = new ZK.Service.NSwag.TuercontrollerTypCategorieApiClient(httpClient);
            // BaseAddress is required here; a null value would throw on ToString before the object
            // is usable.
            _Client.BaseUrl = httpClient.BaseAddress.ToString();
        }

        [Obsolete("Use Constructor with Http Client instead")]
        public TuercontrollerTypCategorieClient(
            Uri connectionZKService,
            HttpClient httpClient,
            string authenticationToken,
            bool isJWT
        )
        {
            if (connectionZKService == null) throw new ArgumentNullException("connectionZKService");
            // Whitespace-only tokens count as missing, the same as null.
            if (string.IsNullOrWhiteSpace(authenticationToken)) throw new ArgumentNullException("authenticationToken");

            _Client = new ZK.Service.NSwag.TuercontrollerTypCategorieApiClient(httpClient);
            _Client.BaseUrl = connectionZKService.ToString();
            _Client.AuthenticationToken = authenticationToken;
            _Client.IsJwt = isJWT;
        }

        public string GetTypCategorieForEingang(Guid eingangId)
        {
            if (Guid.Empty == eingangId) throw new ArgumentNullException("eingangId");

            var response = _Client.GetTypCategorieForEingang(eingangId: eingangId);

            // The string is passed back unchanged, null included, without any parsing.
            return response;
        }

        public string GetTypCategorieForEinganggruppe(Guid einganggruppeId)
        {
            if (Guid.Empty == einganggruppeId) throw new ArgumentNullException("einganggruppeId");

            var response = _Client.GetTypCategorieForEinganggruppe(einganggruppeId: einganggruppeId);

            return response;
        }
    }
}
