/*
 * Wraps ZutrittsprofilEingangZeitzoneApiClient with list, get, assign, remove, edit and
 * duplicate-check calls, forwarding every argument to the API client without checks. Only GetAll
 * adapts its reply, by copying it into an array; the other methods return the API client's value
 * directly or return nothing. Construction matches the sibling clients.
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
    public class ZutrittsprofilEingangZeitzoneClient
    {
        private readonly ZutrittsprofilEingangZeitzoneApiClient _Client;

        [ActivatorUtilitiesConstructor]
        public ZutrittsprofilEingangZeitzoneClient(HttpClient httpClient, IServiceProvider serviceProvider)
        {
            if (httpClient == null) throw new ArgumentNullException(nameof(httpClient));
            if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

            // BaseAddress is read after this call and must be non-null by then, or the ToString
            // below throws NullReferenceException.
            serviceProvider.CustomizeHttpClient<ZutrittsprofilEingangZeitzoneClient, IZKClientCoreHttpClientBuilder>(httpClient);

            _Client = new ZutrittsprofilEingangZeitzoneApiClient(httpClient)
            {
                BaseUrl = httpClient.BaseAddress.ToString()
            };
        }

        [Obsolete("Use Constructor with Http Client instead")]
        public ZutrittsprofilEingangZeitzoneClient(Uri connectionZKService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZKService == null) throw new ArgumentNullException(nameof(connectionZKService));
            // A whitespace-only token is rejected the same as a null one; the HttpClient itself is
            // not checked.
            if (string.IsNullOrWhiteSpace(authenticationToken)) throw new ArgumentNullException(nameof(authenticationToken));

            _Client = new ZutrittsprofilEingangZeitzoneApiClient(httpClient)
            {
                BaseUrl = connectionZKService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        public ZutrittsprofilEingangZeitzoneModel[] GetAll(Guid zutrittsprofilId)
        {
            // Lists the entries for one profile id. Unlike ZutrittsprofilClient, this method does
            // not reject Guid.Empty.
            return _Client.GetAll(zutrittsprofilId).ToArray();
        }

        public ZutrittsprofilEingangZeitzoneModel Get(Guid zutrittsprofilEingangZeitzoneId)
        {
            // Takes an entry's own id, not the profile id that GetAll takes.
            return _Client.Get(zutrittsprofilEingangZeitzoneId);
        }

        public void AssignEingangZeitzone(ZutrittsprofilEingangZeitzoneModel zutrittsprofilEingangZeitzoneModel)
        {
            // The model is passed on as it is, even when null, and nothing is returned to the
            // caller.
            _Client.AssignEingangZeitzone(zutrittsprofilEingangZeitzoneModel);
        }

        public void RemoveEingangZeitzone(Guid zutrittsprofilEingangZeitzoneId)
        {
            // Removes by entry id, the same kind of id Get uses.
            _Client.RemoveEingangZeitzone(zutrittsprofilEingangZeitzoneId);
        }

        public ZutrittsprofilEingangZeitzoneModel Edit(ZutrittsprofilEingangZeitzoneModel zutrittsprofilEingangZeitzoneModel)
        {
            // Returns the model the service sends back; a null argument is forwarded without a
            // check.
            return _Client.Edit(zutrittsprofilEingangZeitzoneModel);
        }

        public bool CheckForDuplicate(ZutrittsprofilEingangZeitzoneModel zutrittsprofilEingangZeitzoneModel)
        {
            // Returns the service's boolean directly; the model is sent without a check, so a null
            // model reaches the API client.
            return _Client.CheckForDuplicate(zutrittsprofilEingangZeitzoneModel);
        }
    }
}

#pragma warning restore CS1591, CS3016, CS8128, CS8600, CS8601, CS8602, CS8603, CS8604, CS8618, CS8625, CS9113
