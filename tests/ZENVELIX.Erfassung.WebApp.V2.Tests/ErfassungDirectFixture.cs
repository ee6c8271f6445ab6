using Backend.Tests;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;

namespace ZENVELIX.Erfassung.WebApp.V2.Tests
{
    /// <summary>
    /// ZENVELIX.Erfassung.WebApp.V2 in Direct mode, pointed at a DataHub.Service that accepts its AuthSecret.
    /// </summary>
    public class ErfassungDirectFixture : IDisposable
    {
        /// <summary>
        /// DataHub.Service is started with this secret, and the app sends it as its DataHub auth
        /// token. Get and Post also use it as their default bearer.
        /// </summary>
        public const string AuthSecret = "erfassung-secret";
        public const string MandantToken = "M1";

        /// <summary>
        /// Each fixture gets its own database file, so runs never share data. Dispose deletes it
        /// together with its -wal and -shm files.
        /// </summary>
        private readonly string _DatabaseFile = Path.Combine(Path.GetTempPath(), $"erfassung-datahub-{Guid.NewGuid():N}.db");

        public ErfassungDirectFixture()
        {
            // DataHub is created first because the app's configuration needs DataHub.BaseUrl.
            DataHub = new ProgramProcess(ProgramProcess.Program("007_DataHubService/src/DataHub.Service", "DataHub.Service"), new Dictionary<string, string>
            {
                ["AuthSecret"] = AuthSecret,
                ["AuthenticationServiceUrl"] = "http://127.0.0.1:9",
                ["ConnectionStrings__DataHubDatabase"] = $"Data Source={_DatabaseFile}"
            });
            Erfassung = new ProgramProcess(ProgramProcess.Program("043_ZENVELIXErfassungWebAppV2/src/ZENVELIX.Erfassung.WebApp.V2", "ZENVELIX.Erfassung.WebApp.V2"), new Dictionary<string, string>
            {
                ["DataHubSettings__DataHubConfiguration"] = "Direct",
                ["DataHubSettings__AuthToken"] = AuthSecret,
                ["DataHubSettings__MandantToken"] = MandantToken,
                ["DataHubSettings__DataHubServiceUrl"] = DataHub.BaseUrl,
                ["EndpointSettings__ApiBaseUrl"] = "/erfassung/api"
            });
            Http = new HttpClient { BaseAddress = new Uri(Erfassung.BaseUrl) };
            // A second client calls DataHub.Service directly with the authToken header, so tests
            // can seed and read data without going through the app.
            DataHubHttp = new HttpClient { BaseAddress = new Uri(DataHub.BaseUrl) };
            DataHubHttp.DefaultRequestHeaders.Add("authToken", AuthSecret);
        }

        public ProgramProcess DataHub { get; }

        public ProgramProcess Erfassung { get; }

        public HttpClient Http { get; }

        public HttpClient DataHubHttp { get; }

        /// <summary>
        /// With a null bearer, no Authorization header is sent. Body is null for an empty or
        /// non-success response, so failures show only in Status.
        /// </summary>
        public static async Task<(HttpStatusCode Status, JsonNode Body)> Send(HttpClient http, HttpMethod method, string route, object body = null, string bearer = null)
        {
            using (var request = new HttpRequestMessage(method, route))
            {
                if (body != null) request.Content = new StringContent(JsonSerializer.Serialize(body), Encoding.UTF8, "application/json");
                if (bearer != null) request.Headers.TryAddWithoutValidation("Authorization", "Bearer " + bearer);
                using (var response = await http.SendAsync(request))
                {
                    var text = await response.Content.ReadAsStringAsync();
                    return (response.StatusCode, string.IsNullOrEmpty(text) || !response.IsSuccessStatusCode ? null : JsonNode.Parse(text));
                }
            }
        }

        /// <summary>
        /// Pass bearer: null to call a route without any token.
        /// </summary>
        public Task<(HttpStatusCode Status, JsonNode Body)> Get(string route, string bearer = AuthSecret) => Send(Http, HttpMethod.Get, route, null, bearer);

        public Task<(HttpStatusCode Status, JsonNode Body)> Post(string route, object body, string bearer = AuthSecret) => Send(Http, HttpMethod.Post, route, body, bearer);

        public Task<(HttpStatusCode Status, JsonNode Body)> PostToDataHub(string route, object body) => Send(DataHubHttp, HttpMethod.Post, route, body);

        /// <summary>
        /// Clients go first, then the app before the DataHub it uses. The database files are
        /// deleted last, once the service no longer holds them.
        /// </summary>
        public void Dispose()
        {
            Http.Dispose();
            DataHubHttp.Dispose();
            Erfassung.Dispose();
            DataHub.Dispose();
            foreach (var file in new[] { _DatabaseFile, _DatabaseFile + "-wal", _DatabaseFile + "-shm" })
            {
                if (File.Exists(file)) File.Delete(file);
            }
        }
    }
}
