/*
 * Provides create, read, update, delete and listing of Verwaltungsbereich records by validating
 * arguments and delegating each call to one inner API client. That client is wired up once in a
 * constructor, either from an injected HttpClient after the registered customization runs, or from
 * an explicit address and token. Lists are returned as fresh arrays copied from the inner client's
 * sequences, while single models pass through as returned.
 */
using RENBETIX.Extensions.ClientCore.Extensions;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Linq;
using System.Net.Http;

namespace ZK.Client
{
    public class VerwaltungsbereichClient
    {
        private readonly ZK.Service.NSwag.VerwaltungsbereichApiClient _Client;

        [ActivatorUtilitiesConstructor()]
        public VerwaltungsbereichClient(
            HttpClient httpClient,
            IServiceProvider serviceProvider
        )
        {
            if (httpClient == null) throw new ArgumentNullException("httpClient");
            if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

            // Called before the base URL is taken from BaseAddress, so this order decides which
            // address the inner client uses.
            serviceProvider.CustomizeHttpClient<VerwaltungsbereichClient, Interfaces.IZKClientCoreHttpClientBuilder>(httpClient);

            _Client = new ZK.Service.NSwag.VerwaltungsbereichApiClient(httpClient);
            _Client.BaseUrl = httpClient.BaseAddress.ToString();
        }
        /// <summary>
        /// Legacy constructor; the token and its JWT flag are stored on the inner client rather
        /// than set through the customization step.
        /// </summary>
        [Obsolete("Use Constructor with Http Client instead")]
        public VerwaltungsbereichClient(
            Uri connectionZKService,
            HttpClient httpClient,
            string authenticationToken,
            bool isJWT
        )
        {
            if (connectionZKService == null) throw new ArgumentNullException("connectionZKService");
            if (string.IsNullOrWhiteSpace(authenticationToken)) throw new ArgumentNullException("authenticationToken");

            _Client = new ZK.Service.NSwag.VerwaltungsbereichApiClient(httpClient);
            _Client.BaseUrl = connectionZKService.ToString();
            _Client.AuthenticationToken = authenticationToken;
            _Client.IsJwt = isJWT;
        }

        public ZK.Service.NSwag.VerwaltungsbereichModel Get(
            Guid verwaltungsbereichId)
        {
            // Guid.Empty is refused up front with ArgumentNullException.
            if (Guid.Empty == verwaltungsbereichId) throw new ArgumentNullException("verwaltungsbereichId");

            var response = _Client.Get(verwaltungsbereichId: verwaltungsbereichId);

            return response;
        }

        public ZK.Service.NSwag.VerwaltungsbereichModel[] GetAll()
        {
            var response = _Client.GetAll();

            // ToArray copies the sequence; if the inner client returned null, Enumerable.ToArray
            // would throw ArgumentNullException.
            return response.ToArray();
        }

        /// <summary>
        /// Takes no arguments, so which records come back is decided by the inner client and the
        /// service, not by this method.
        /// </summary>
        public ZK.Service.NSwag.VerwaltungsbereichModel[] GetAllForCurrentUserByPersonengruppen()
        {
            var response = _Client.GetAllForCurrentUserByPersonengruppen();

            return response.ToArray();
        }

        public ZK.Service.NSwag.VerwaltungsbereichModel Add(ZK.Service.NSwag.VerwaltungsbereichModel verwaltungsbereichModel)
        {
            // A null model is rejected; the model returned by the inner client, not the one passed
            // in, is handed back.
            if (verwaltungsbereichModel == null) throw new ArgumentNullException("verwaltungsbereichModel");

            var response = _Client.Add(verwaltungsbereichModel);

            return response;
        }

        public ZK.Service.NSwag.VerwaltungsbereichModel Edit(ZK.Service.NSwag.VerwaltungsbereichModel verwaltungsbereichModel)
        {
            if (verwaltungsbereichModel == null) throw new ArgumentNullException("verwaltungsbereichModel");

            var response = _Client.Edit(verwaltungsbereichModel);

            return response;
        }

        public void Delete(
            Guid verwaltungsbereichId)
        {
            // Delete returns nothing, so any failure can reach the caller only as an exception
            // from the inner client.
            if (Guid.Empty == verwaltungsbereichId) throw new ArgumentNullException("verwaltungsbereichId");

            _Client.Delete(verwaltungsbereichId: verwaltungsbereichId);
        }
    }
}
