/*
 * Reads, creates, updates and deletes presence areas (AnwesenheitsbereichModel) through one
 * AnwesenheitsbereichApiClient. The dependency-injected constructor runs the registered HttpClient
 * customization first and then takes the base URL from the client's BaseAddress. The obsolete
 * constructor sets the address and credentials explicitly. Each method validates its argument
 * locally and then forwards it unchanged, so bad input fails before any request.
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
    public class AnwesenheitsbereichClient
    {
        private readonly AnwesenheitsbereichApiClient _Client;

        /// <summary>
        /// ActivatorUtilities chooses this constructor. Customizing the HttpClient comes before
        /// reading BaseAddress, so any base address applied by customization is the one used. A
        /// client that still has no BaseAddress cannot supply a base URL.
        /// </summary>
        [ActivatorUtilitiesConstructor]
        public AnwesenheitsbereichClient(
            HttpClient httpClient,
            IServiceProvider serviceProvider)
        {
            if (httpClient == null) throw new ArgumentNullException(nameof(httpClient));
            if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

            serviceProvider.CustomizeHttpClient<AnwesenheitsbereichClient, IZKClientCoreHttpClientBuilder>(httpClient);

            _Client = new AnwesenheitsbereichApiClient(httpClient)
            {
                BaseUrl = httpClient.BaseAddress.ToString(),
            };
        }

        /// <summary>
        /// Needs a non-null Uri and a non-whitespace token. The Uri's string form becomes the base
        /// URL, and the token and JWT flag go straight onto the inner client.
        /// </summary>
        [Obsolete("Use Constructor with Http Client instead")]
        public AnwesenheitsbereichClient(Uri connectionZKService, HttpClient httpClient, string authenticationToken,
            bool isJWT)
        {
            if (connectionZKService == null) throw new ArgumentNullException("connectionZKService");
            if (string.IsNullOrWhiteSpace(authenticationToken)) throw new ArgumentNullException("authenticationToken");

            _Client = new AnwesenheitsbereichApiClient(httpClient)
            {
                BaseUrl = connectionZKService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        /// <summary>
        /// Guid.Empty is rejected with ArgumentNullException naming anwesenheitsbereichId, so
        /// Get(Guid.Empty) throws without contacting the service.
        /// </summary>
        public AnwesenheitsbereichModel Get(Guid anwesenheitsbereichId)
        {
            if (Guid.Empty == anwesenheitsbereichId) throw new ArgumentNullException("anwesenheitsbereichId");

            return _Client.Get(anwesenheitsbereichId);
        }

        /// <summary>
        /// The inner client's collection is copied into a fresh array each time.
        /// </summary>
        public AnwesenheitsbereichModel[] GetAll()
        {
            return _Client.GetAll().ToArray();
        }

        /// <summary>
        /// Returns the model the service sends back, not the argument passed in.
        /// </summary>
        public AnwesenheitsbereichModel Add(AnwesenheitsbereichModel anwesenheitsbereichModel)
        {
            if (anwesenheitsbereichModel == null) throw new ArgumentNullException("anwesenheitsbereichModel");

            return _Client.Add(anwesenheitsbereichModel);
        }

        /// <summary>
        /// Same null check as Add. The result is the service's copy of the edited model.
        /// </summary>
        public AnwesenheitsbereichModel Edit(AnwesenheitsbereichModel anwesenheitsbereichModel)
        {
            if (anwesenheitsbereichModel == null) throw new ArgumentNullException("anwesenheitsbereichModel");

            return _Client.Edit(anwesenheitsbereichModel);
        }

        /// <summary>
        /// An empty id throws locally. A non-empty id is passed through, and nothing is returned.
        /// </summary>
        public void Delete(Guid anwesenheitsbereichId)
        {
            if (Guid.Empty == anwesenheitsbereichId) throw new ArgumentNullException("anwesenheitsbereichId");

            _Client.Delete(anwesenheitsbereichId);
        }
    }
}
