/*
 * Handles Eingang entries of a Verwaltungsbereich: reading one, editing, listing per
 * Verwaltungsbereich, assigning, removing and asking for the next sort index. Unlike the sibling
 * clients, none of its methods checks its arguments, so empty ids and null models go straight to
 * the inner API client. Lists are copied into arrays; the other calls return what the inner client
 * returns, or nothing.
 */
using RENBETIX.Extensions.ClientCore.Extensions;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Linq;
using System.Net.Http;

namespace ZK.Client
{
    public class VerwaltungsbereichEingangClient
    {
        private readonly ZK.Service.NSwag.VerwaltungsbereichEingangApiClient _Client;

        [ActivatorUtilitiesConstructor()]
        public VerwaltungsbereichEingangClient(
            HttpClient httpClient,
            IServiceProvider serviceProvider
        )
        {
            if (httpClient == null) throw new ArgumentNullException("httpClient");
            if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

            // Customization runs before the base URL is read from the HttpClient, so its result
            // decides the address.
            serviceProvider.CustomizeHttpClient<VerwaltungsbereichEingangClient, Interfaces.IZKClientCoreHttpClientBuilder>(httpClient);

            _Client = new ZK.Service.NSwag.VerwaltungsbereichEingangApiClient(httpClient);
            _Client.BaseUrl = httpClient.BaseAddress.ToString();
        }

        [Obsolete("Use Constructor with Http Client instead")]
        public VerwaltungsbereichEingangClient(
            Uri connectionZKService,
            HttpClient httpClient,
            string authenticationToken,
            bool isJWT
        )
        {
            if (connectionZKService == null) throw new ArgumentNullException("connectionZKService");
            if (string.IsNullOrWhiteSpace(authenticationToken)) throw new ArgumentNullException("authenticationToken");

            _Client = new ZK.Service.NSwag.VerwaltungsbereichEingangApiClient(httpClient);
            _Client.BaseUrl = connectionZKService.ToString();
            _Client.AuthenticationToken = authenticationToken;
            _Client.IsJwt = isJWT;
        }

        /// <summary>
        /// The lookup key is a Verwaltungsbereich id, and Guid.Empty is forwarded unchecked.
        /// </summary>
        public ZK.Service.NSwag.VerwaltungsbereichEingangModel Get(Guid verwaltungsbereichId)
        {
            var response = _Client.Get(verwaltungsbereichId: verwaltungsbereichId);
            return response;
        }

        public void Edit(ZK.Service.NSwag.VerwaltungsbereichEingangModel editModel)
        {
            _Client.Edit(editModel);
        }

        public ZK.Service.NSwag.VerwaltungsbereichEingangModel[] GetAllForVerwaltungsbereich(Guid verwaltungsbereichId)
        {
            // The id is passed positionally and the result copied with ToArray, which throws if
            // the inner client yields null.
            var response = _Client.GetAllForVerwaltungsbereich(verwaltungsbereichId);

            return response.ToArray();
        }

        public void AssignEingang(ZK.Service.NSwag.VerwaltungsbereichEingangModel verwaltungsbereichEingangModel)
        {
            // AssignEingang, like Edit, forwards the model as given, including null.
            _Client.AssignEingang(verwaltungsbereichEingangModel);
        }

        public void RemoveEingang(Guid verwaltungsbereichEingangId)
        {
            // Removal is by the id of the assignment entry, not by the Verwaltungsbereich id used
            // in the other calls.
            _Client.RemoveEingang(verwaltungsbereichEingangId: verwaltungsbereichEingangId);
        }

        /// <summary>
        /// The int comes back unchanged; nothing is cached here, so each call asks the inner client
        /// again.
        /// </summary>
        public int GetNextSortierIndexForVerwaltungsbereich(Guid verwaltungsbereichId)
        {
            var response = _Client.GetNextSortierIndexForVerwaltungsbereich(verwaltungsbereichId);
            return response;
        }
    }
}
