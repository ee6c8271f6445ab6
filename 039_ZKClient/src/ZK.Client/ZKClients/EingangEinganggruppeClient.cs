/*
 * Links entrances to entrance groups through an EingangEinganggruppeApiClient. It can list the
 * links of one group, assign a batch of EingangEinganggruppeModel entries, and remove links by id.
 * Construction follows the same two paths as the other clients: a dependency-injected HttpClient
 * that is customized first, or an explicit address and token.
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
    /// <summary>
    /// The class is EingangEingangruppeClient but wraps EingangEinganggruppeApiClient. Both names
    /// are used exactly as written.
    /// </summary>
    public class EingangEingangruppeClient
    {
        private readonly EingangEinganggruppeApiClient _Client;

        /// <summary>
        /// Chosen by ActivatorUtilities. The HttpClient is customized before its BaseAddress
        /// becomes the base URL, so a BaseAddress must be present after customization.
        /// </summary>
        [ActivatorUtilitiesConstructor]
        public EingangEingangruppeClient(
            HttpClient httpClient,
            IServiceProvider serviceProvider)
        {
            if (httpClient == null) throw new ArgumentNullException(nameof(httpClient));
            if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

            serviceProvider.CustomizeHttpClient<EingangEingangruppeClient, IZKClientCoreHttpClientBuilder>(httpClient);

            _Client = new EingangEinganggruppeApiClient(httpClient)
            {
                BaseUrl = httpClient.BaseAddress.ToString(),
            };
        }

        /// <summary>
        /// Sets the base URL, token and JWT flag from the arguments after checking that the Uri is
        /// non-null and the token is non-whitespace.
        /// </summary>
        [Obsolete("Use Constructor with Http Client instead")]
        public EingangEingangruppeClient(Uri connectionZKService, HttpClient httpClient, string authenticationToken,
            bool isJWT)
        {
            if (connectionZKService == null) throw new ArgumentNullException("connectionZKService");
            if (string.IsNullOrWhiteSpace(authenticationToken)) throw new ArgumentNullException("authenticationToken");

            _Client = new EingangEinganggruppeApiClient(httpClient)
            {
                BaseUrl = connectionZKService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        /// <summary>
        /// The group id is forwarded without a local empty check, and the result is copied into a
        /// new array.
        /// </summary>
        public EingangEinganggruppeModel[] GetAllForEinganggruppe(Guid einganggruppeId)
        {
            return _Client.GetAllForEinganggruppe(einganggruppeId).ToArray();
        }

        /// <summary>
        /// The array is passed to the service as given, with no local null check.
        /// </summary>
        public void AssignEingaenge(EingangEinganggruppeModel[] eingangEinganggruppeModels)
        {
            _Client.AssignEingaenge(eingangEinganggruppeModels);
        }

        /// <summary>
        /// Unlike AssignEingaenge, a null id array throws ArgumentNullException here before any
        /// request.
        /// </summary>
        public void RemoveEingaenge(Guid[] eingangEinganggruppeIds)
        {
            if (eingangEinganggruppeIds == null) throw new ArgumentNullException("eingangEinganggruppeIds");

            _Client.RemoveEingaenge(eingangEinganggruppeIds);
        }
    }
}
