/*
 * Wraps the generated TuercontrollerBerechtigungprofilHistoryApiClient with two reads. The first
 * returns the history list for one Tuercontroller with an optional from value. The second returns
 * a single BerechtigungprofilModel found by a data store id and a URL. Arguments are checked
 * first, and the optional from value is converted from DateTimeOffset to a UTC DateTime before
 * forwarding.
 */
using Microsoft.Extensions.DependencyInjection;
using RENBETIX.Extensions.ClientCore.Extensions;
using System;
using System.Linq;
using System.Net.Http;
using ZK.Client.Interfaces;
using ZK.Service.NSwag;

namespace ZK.Client
{
    public class TuercontrollerBerechtigungprofilHistoryClient
    {
        /// <summary>
        /// This is the single inner client. It is readonly and assigned by one of the constructors.
        /// </summary>
        private readonly TuercontrollerBerechtigungprofilHistoryApiClient _Client;

        /// <summary>
        /// Dependency injection picks this overload. httpClient.BaseAddress must be set, because it
        /// becomes BaseUrl.
        /// </summary>
        [ActivatorUtilitiesConstructor]
        public TuercontrollerBerechtigungprofilHistoryClient(HttpClient httpClient, IServiceProvider serviceProvider)
        {
            if (httpClient == null)
            {
                throw new ArgumentNullException(nameof(httpClient));
            }

            if (serviceProvider == null)
            {
                throw new ArgumentNullException(nameof(serviceProvider));
            }

            serviceProvider.CustomizeHttpClient<TuercontrollerBerechtigungprofilHistoryClient, IZKClientCoreHttpClientBuilder>(httpClient);

            _Client = new TuercontrollerBerechtigungprofilHistoryApiClient(httpClient)
            {
                BaseUrl = httpClient.BaseAddress.ToString()
            };
        }

        [Obsolete("Use Constructor with Http Client instead")]
        public TuercontrollerBerechtigungprofilHistoryClient(Uri connectionZKService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZKService == null)
            {
                throw new ArgumentNullException(nameof(connectionZKService));
            }

            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException(nameof(authenticationToken));
            }

            _Client = new TuercontrollerBerechtigungprofilHistoryApiClient(httpClient)
            {
                BaseUrl = connectionZKService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }
        public TuercontrollerBerechtigungprofilHistoryModel[] GetAllForTuercontroller(Guid tuercontrollerId, DateTimeOffset? from = null)
        {
            if(Guid.Empty == tuercontrollerId)
            {
                throw new ArgumentNullException(nameof(tuercontrollerId));
            }

            // The inner call takes a nullable DateTime, so a null from stays null and only a given
            // value is converted.
            DateTime? fromDateTime = null;
            if(from.HasValue)
            {
                // UtcDateTime shifts the time by the offset and marks the result as
                // DateTimeKind.Utc. For example, 10:00 at +02:00 becomes 08:00 UTC, so callers in
                // different offsets describe the same instant.
                fromDateTime = from.Value.UtcDateTime;
            }

            return _Client.GetAllForTuercontroller(tuercontrollerId, fromDateTime).ToArray();
        }
        public BerechtigungprofilModel GetBerechtigungprofil(Guid refIdDataStore, string dataHubUrl)
        {
            if(Guid.Empty == refIdDataStore)
            {
                throw new ArgumentNullException(nameof(refIdDataStore));
            }

            // dataHubUrl must contain at least one non-whitespace character. Its format is not
            // checked here before it is forwarded.
            if(string.IsNullOrWhiteSpace(dataHubUrl))
            {
                throw new ArgumentNullException(nameof(dataHubUrl));
            }

            return _Client.GetBerechtigungprofil(refIdDataStore, dataHubUrl);
        }
    }
}
