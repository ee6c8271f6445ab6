/*
 * Wraps ZutrittBerechtigungApiClient with two read calls. Each takes a Guid and returns the
 * service's PersonZKZutrittberechtigungModel sequence copied into an array. It is constructed in
 * the same two ways as the sibling clients: through an HttpClient passed to CustomizeHttpClient,
 * or through the obsolete path with an explicit URL, token and JWT flag.
 */
#pragma warning disable CS1591, CS3016, CS8128, CS8600, CS8601, CS8602, CS8603, CS8604, CS8618, CS8625, CS9113

using RENBETIX.Extensions.ClientCore.Extensions;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Linq;
using System.Net.Http;
using ZK.Client.Interfaces;
using ZK.Service.NSwag;

namespace ZK.Client
{
    public class ZutrittBerechtigungClient
    {
        private readonly ZutrittBerechtigungApiClient _Client;

        [ActivatorUtilitiesConstructor]
        public ZutrittBerechtigungClient(HttpClient httpClient, IServiceProvider serviceProvider)
        {
            if (httpClient == null) throw new ArgumentNullException(nameof(httpClient));
            if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

            // The base address is read after this call, so it must be non-null by then or the
            // ToString below throws.
            serviceProvider.CustomizeHttpClient<ZutrittBerechtigungClient, IZKClientCoreHttpClientBuilder>(httpClient);

            _Client = new ZutrittBerechtigungApiClient(httpClient)
            {
                BaseUrl = httpClient.BaseAddress.ToString()
            };
        }

        [Obsolete("Use Constructor with Http Client instead")]
        public ZutrittBerechtigungClient(Uri connectionZKService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZKService == null) throw new ArgumentNullException(nameof(connectionZKService));
            if (string.IsNullOrWhiteSpace(authenticationToken)) throw new ArgumentNullException(nameof(authenticationToken));

            // This path sets the token and JWT flag directly on the API client. The HttpClient is
            // passed on without a null check.
            _Client = new ZutrittBerechtigungApiClient(httpClient)
            {
                BaseUrl = connectionZKService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        /// <summary>
        /// Gibt alle Tueren und Lesergruppen eines Zutrittsprofil/Zutritssprofilgruppe.
        /// </summary>
        public PersonZKZutrittberechtigungModel[] GetPersonZutrittBerechtigungen(Guid personZutrittsprofilId)
        {
            // The Guid is not checked, so Guid.Empty reaches the service. A null reply throws
            // during the array copy.
            return _Client.GetPersonZutrittBerechtigungen(personZutrittsprofilId).ToArray();
        }

        /// <summary>
        /// Reduced alle Personenzutrittsberechtigungen auf die wichtigsten Informationen.
        /// Die reduzierte Auflistung wird an die Tuercontroller gesendet.
        /// </summary>
        public PersonZKZutrittberechtigungModel[] GetPersonZutrittBerechtigungForPerson(Guid personId)
        {
            // Same handling as the method above, but keyed by a person id instead of a profile id.
            return _Client.GetPersonZutrittBerechtigungForPerson(personId).ToArray();
        }
    }
}

#pragma warning restore CS1591, CS3016, CS8128, CS8600, CS8601, CS8602, CS8603, CS8604, CS8618, CS8625, CS9113
