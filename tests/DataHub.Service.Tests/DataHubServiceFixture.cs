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

namespace DataHub.Service.Tests
{
    /// <summary>
    /// DataHub.Service as its users start it, on a temporary SQLite file.
    /// </summary>
    public class DataHubServiceFixture : IDisposable
    {
        public const string AuthSecret = "s3cret";

        /// <summary>
        /// A new file name per fixture, so fixtures never share a database, whether run in parallel
        /// or left over from earlier runs.
        /// </summary>
        public string DatabaseFile { get; } = Path.Combine(Path.GetTempPath(), $"datahub-test-{Guid.NewGuid():N}.db");

        public DataHubServiceFixture() : this(new Dictionary<string, string> { ["AuthSecret"] = AuthSecret, ["AuthenticationServiceUrl"] = "http://127.0.0.1:9" })
        {
        }

        /// <summary>
        /// The connection string is added to the caller's dictionary and overwrites one given
        /// there. Derived fixtures pass their own settings through this constructor.
        /// </summary>
        protected DataHubServiceFixture(IDictionary<string, string> environment)
        {
            environment["ConnectionStrings__DataHubDatabase"] = $"Data Source={DatabaseFile}";
            Service = new ProgramProcess(ProgramProcess.Program("007_DataHubService/src/DataHub.Service", "DataHub.Service"), environment);
            Http = new HttpClient { BaseAddress = new Uri(Service.BaseUrl) };
        }

        public ProgramProcess Service { get; }

        public HttpClient Http { get; }

        public async Task<(HttpStatusCode Status, JsonNode Body)> Send(HttpMethod method, string route, object body = null, string authToken = null, string jwt = null)
        {
            using (var request = new HttpRequestMessage(method, route))
            {
                if (body != null) request.Content = new StringContent(JsonSerializer.Serialize(body), Encoding.UTF8, "application/json");
                if (authToken != null) request.Headers.Add("authToken", authToken);
                if (jwt != null) request.Headers.Add("jwt", jwt);
                using (var response = await Http.SendAsync(request))
                {
                    var text = await response.Content.ReadAsStringAsync();
                    // The body is parsed only for a success status with content. Errors and 204
                    // give a null Body, so callers check Status before using Body.
                    return (response.StatusCode, string.IsNullOrEmpty(text) || !response.IsSuccessStatusCode ? null : JsonNode.Parse(text));
                }
            }
        }

        public Task<(HttpStatusCode Status, JsonNode Body)> Post(string route, object body = null, string authToken = null, string jwt = null)
            => Send(HttpMethod.Post, route, body, authToken, jwt);

        public virtual void Dispose()
        {
            Http.Dispose();
            Service.Dispose();
            // Next to the database SQLite may leave -wal and -shm files, which are removed with
            // it. All are deleted only after the service process is disposed.
            foreach (var file in new[] { DatabaseFile, DatabaseFile + "-wal", DatabaseFile + "-shm" })
            {
                if (File.Exists(file)) File.Delete(file);
            }
        }
    }
}
