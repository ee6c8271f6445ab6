/*
 * Handles entrances (EingangModel) with get, list, add, edit and delete through a single
 * EingangApiClient. The constructor chosen by dependency injection customizes the HttpClient and
 * then takes its BaseAddress as the base URL. The obsolete constructor instead takes the address
 * and credentials as arguments. Methods check for a null model or an empty Guid and then forward
 * unchanged to the inner client.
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
    public class EingangClient
    {
        private readonly EingangApiClient _Client;

        /// <summary>
        /// ActivatorUtilities uses this overload. The order matters: customization happens first,
        /// so BaseAddress is read from the customized HttpClient. If it has no BaseAddress, no base
        /// URL can be derived.
        /// </summary>
        [ActivatorUtilitiesConstructor]
        public EingangClient(
            HttpClient httpClient,
            IServiceProvider serviceProvider)
        {
            if (httpClient == null) throw new ArgumentNullException(nameof(httpClient));
            if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

            serviceProvider.CustomizeHttpClient<EingangClient, IZKClientCoreHttpClientBuilder>(httpClient);

            _Client = new EingangApiClient(httpClient)
            {
                BaseUrl = httpClient.BaseAddress.ToString(),
            };
        }

        /// <summary>
        /// Requires a non-null Uri and a non-whitespace token. These and the JWT flag are written
        /// onto the inner client.
        /// </summary>
        [Obsolete("Use Constructor with Http Client instead")]
        public EingangClient(Uri connectionZKService, HttpClient httpClient, string authenticationToken,
            bool isJWT)
        {
            if (connectionZKService == null) throw new ArgumentNullException("connectionZKService");
            if (string.IsNullOrWhiteSpace(authenticationToken)) throw new ArgumentNullException("authenticationToken");

            _Client = new EingangApiClient(httpClient)
            {
                BaseUrl = connectionZKService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        /// <summary>
        /// Guid.Empty throws ArgumentNullException named eingangId. Valid ids are forwarded.
        /// </summary>
        public EingangModel Get(Guid eingangId)
        {
            if (Guid.Empty == eingangId) throw new ArgumentNullException("eingangId");

            return _Client.Get(eingangId);
        }

        /// <summary>
        /// ToArray gives the caller its own new array on each call.
        /// </summary>
        public EingangModel[] GetAll()
        {
            return _Client.GetAll().ToArray();
        }

        /// <summary>
        /// Rejects null locally. The result is the service's returned model, not the argument.
        /// </summary>
        public EingangModel Add(EingangModel eingangModel)
        {
            if (eingangModel == null) throw new ArgumentNullException("eingangModel");

            return _Client.Add(eingangModel);
        }

        public EingangModel Edit(EingangModel eingangModel)
        {
            if (eingangModel == null) throw new ArgumentNullException("eingangModel");

            return _Client.Edit(eingangModel);
        }

        /// <summary>
        /// Empty ids throw before any request is sent. The call returns nothing.
        /// </summary>
        public void Delete(Guid eingangId)
        {
            if (Guid.Empty == eingangId) throw new ArgumentNullException("eingangId");

            _Client.Delete(eingangId);
        }
    }
}
