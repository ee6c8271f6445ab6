// Stands in for the maker's IdentityManagement.Client package (typed client of the user profile: POST {url}/api/UserProfile/Get with the caller's JWT).
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using IdentityManagement.Client.Interfaces;
using IdentityManagement.Service.NSwag;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using RENBETIX.Extensions.ClientCore.Extensions;

namespace IdentityManagement.Client
{
    public class UserProfileClient
    {
        private readonly HttpClient _HttpClient;

        /// <summary>The builder <see cref="IIdentityManagementHttpClientBuilder"/> sets base address and the header Authorization of the HttpClient</summary>
        [ActivatorUtilitiesConstructor]
        public UserProfileClient(HttpClient httpClient, IServiceProvider serviceProvider)
        {
            if (httpClient == null) throw new ArgumentNullException(nameof(httpClient));
            if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

            serviceProvider.CustomizeHttpClient<UserProfileClient, IIdentityManagementHttpClientBuilder>(httpClient);

            _HttpClient = httpClient;
            BaseUrl = httpClient.BaseAddress.ToString();
        }

        public string BaseUrl { get; set; }

        public async Task<UserProfileModel> GetAsync()
        {
            var url = BaseUrl.TrimEnd('/') + "/api/UserProfile/Get";
            using (var request = new HttpRequestMessage(HttpMethod.Post, url))
            using (var response = await _HttpClient.SendAsync(request).ConfigureAwait(false))
            {
                var content = response.Content == null ? null : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                    throw new HttpRequestException($"IdentityManagement UserProfile/Get: HTTP {(int)response.StatusCode} {content}");

                if (response.StatusCode == HttpStatusCode.NoContent || string.IsNullOrWhiteSpace(content))
                    return null;

                return JsonConvert.DeserializeObject<UserProfileModel>(content);
            }
        }
    }
}
