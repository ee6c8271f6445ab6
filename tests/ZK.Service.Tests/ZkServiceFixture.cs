using Backend.Tests;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace ZK.Service.Tests
{
    /// <summary>
    /// ZK.Service in its IdentityManagement mode against the IdentityServices stand-in (Authentication and IdentityManagement),
    /// with DataHub.Service as the DataHub service the stand-in names; JWTs of the stand-in for the script MAT,
    /// the terminal MAT and the user admin. Starts nothing where ZK's database cannot open.
    /// </summary>
    public class ZkServiceFixture : IDisposable
    {
        public const string MandantToken = "InitialMandant";

        private readonly string _DataHubDatabase = Path.Combine(Path.GetTempPath(), $"zk-datahub-test-{Guid.NewGuid():N}.db");

        public ZkServiceFixture()
        {
            // Without the SQLite library nothing starts, so every property stays null and Dispose
            // has nothing but the temp file to handle.
            if (!ZkServiceHost.DatabaseAvailable) return;
            try
            {
                // The port is reserved before either process starts because the two depend on each
                // other: DataHub needs the IdentityServices URL, and IdentityServices needs
                // DataHub's BaseUrl.
                var identityServicesPort = ProgramProcess.FreePort();
                DataHub = new ProgramProcess(ProgramProcess.Program("007_DataHubService/src/DataHub.Service", "DataHub.Service"), new Dictionary<string, string>
                {
                    ["AuthenticationServiceUrl"] = $"http://127.0.0.1:{identityServicesPort}",
                    ["ConnectionStrings__DataHubDatabase"] = $"Data Source={_DataHubDatabase}"
                });
                IdentityServices = new ProgramProcess(ProgramProcess.Program("stubs/IdentityServices", "IdentityServices"), new Dictionary<string, string>
                {
                    ["Services__1__ConnectionUrl"] = DataHub.BaseUrl + "/"
                }, identityServicesPort);
                // ZK starts last, once both services it depends on are listening.
                Zk = ZkServiceHost.Start(IdmSettings(IdentityServices.BaseUrl));
                Http = new HttpClient { BaseAddress = new Uri(Zk.BaseUrl), Timeout = TimeSpan.FromMinutes(3) };

                ScriptMatJwt = Authenticate("AuthenticateMATV2", new { MandantAccessTokenSecret = "Script.MAT.Secret", MandantToken });
                TerminalMatJwt = Authenticate("AuthenticateMATV2", new { MandantAccessTokenSecret = "Terminal.MAT.Secret", MandantToken });
                UserJwt = LogonJwt("admin", "admin");
                // This event has to be in DataHub before ZK's first request below, which is what
                // ImportedIdentMedium promises.
                var ereignis = JsonSerializer.Serialize(new { EreignisLogId = 1, EreignisLogTyp = 0, EreignisZeit = "2026-03-02T07:30:00", PersonToken = "Person.1", IdentMediumKey = ImportedIdentMedium, RefEingangToken = "Eingang.Unbekannt" });
                DataHubCall("api/DataHubV2/SendEvents", new { FromIdentityToken = "Terminal.1", EventType = "TCEreignisModel", MandantToken, EventData = new[] { new { Data = ereignis } } })
                    .GetAwaiter().GetResult();
                // This is ZK's first request; it retries until ZK answers, so the fixture is ready
                // only once ZK is up.
                Zk.SendUntilAnswered(Http, () => new HttpRequestMessage(HttpMethod.Get, "api/ZK/IsMandantActive?mandantToken=" + MandantToken)).GetAwaiter().GetResult().Dispose();
            }
            catch
            {
                // A constructor that throws yields no object, so nobody else could dispose the
                // processes already started.
                Dispose();
                throw;
            }
        }

        /// <summary>
        /// Static, so tests can build ZK settings without starting the fixture.
        /// </summary>
        public static Dictionary<string, string> IdmSettings(string identityServicesUrl) => new Dictionary<string, string>
        {
            ["AuthSecret"] = "",
            ["IdentityManagementServiceConnectionUrl"] = identityServicesUrl + "/",
            ["AuthenticationServiceServiceToken"] = "Authentication.Service",
            ["AppKey"] = "ZK.Service.AppKey",
            ["AppName"] = "ZK.Service"
        };

        public ProgramProcess DataHub { get; }

        public ProgramProcess IdentityServices { get; }

        public Net48AppHost Zk { get; }

        public HttpClient Http { get; }

        public string ScriptMatJwt { get; }

        public string TerminalMatJwt { get; }

        public string UserJwt { get; }

        /// <summary>Calls ZK.Service with <c>Authorization: Jwt</c> (the user's JWT unless another is given); the answer's text or its JSON</summary>
        public async Task<(HttpStatusCode Status, string Text)> Call(HttpMethod method, string route, object body = null, string jwt = null)
        {
            using (var request = new HttpRequestMessage(method, route))
            {
                // A GET carries no content; any other method always sends JSON, an empty body when
                // none is given.
                if (method != HttpMethod.Get) request.Content = new StringContent(body == null ? "" : JsonSerializer.Serialize(body), Encoding.UTF8, "application/json");
                // The value is added without validation so it goes out exactly as "Jwt <token>".
                request.Headers.TryAddWithoutValidation("Authorization", "Jwt " + (jwt ?? UserJwt));
                using (var response = await Http.SendAsync(request))
                {
                    return (response.StatusCode, await response.Content.ReadAsStringAsync());
                }
            }
        }

        /// <summary>POSTs to ZK.Service and returns its JSON answer; fails on any answer but 2xx</summary>
        public async Task<JsonNode> Post(string route, object body = null, string jwt = null)
        {
            var (status, text) = await Call(HttpMethod.Post, route, body, jwt);
            // Any status of 300 or more fails the test; the message shows the route and the
            // answer.
            Assert.True((int)status < 300, $"{route}: {(int)status} {text}");
            // An empty answer gives null rather than a parse error.
            return string.IsNullOrEmpty(text) ? null : JsonNode.Parse(text);
        }

        /// <summary>GETs from ZK.Service and returns its JSON answer; fails on any answer but 2xx</summary>
        public async Task<JsonNode> Get(string route, string jwt = null)
        {
            var (status, text) = await Call(HttpMethod.Get, route, null, jwt);
            Assert.True((int)status < 300, $"{route}: {(int)status} {text}");
            return string.IsNullOrEmpty(text) ? null : JsonNode.Parse(text);
        }

        /// <summary>Calls ZK.Service expecting the error answer of its CustomErrorHandlerAttribute; returns the message</summary>
        public async Task<string> Refused(HttpStatusCode expected, string route, object body = null, string jwt = null, HttpMethod method = null)
        {
            var (status, text) = await Call(method ?? HttpMethod.Post, route, body, jwt);
            Assert.True(expected == status, $"{route}: {(int)status} {text}");
            return text;
        }

        /// <summary>Calls the IdentityManagement stand-in as the user admin</summary>
        public async Task<(HttpStatusCode Status, string Text)> IdentityManagement(string method, object body)
        {
            // A separate client, because Http's BaseAddress points at ZK.
            using (var http = new HttpClient())
            using (var request = new HttpRequestMessage(HttpMethod.Post, $"{IdentityServices.BaseUrl}/api/IdentityManagement/{method}"))
            {
                request.Content = new StringContent(JsonSerializer.Serialize(body), Encoding.UTF8, "application/json");
                request.Headers.TryAddWithoutValidation("Authorization", "Jwt " + UserJwt);
                using (var response = await http.SendAsync(request))
                {
                    return (response.StatusCode, await response.Content.ReadAsStringAsync());
                }
            }
        }

        /// <summary>Ident medium of the TCEreignisModel event in DataHub.Service before ZK.Service's first request</summary>
        public const string ImportedIdentMedium = "Import.0004711";

        /// <summary>Calls DataHub.Service as the user admin; its JSON answer</summary>
        public async Task<JsonNode> DataHubCall(string route, object body)
        {
            using (var http = new HttpClient())
            using (var request = new HttpRequestMessage(HttpMethod.Post, $"{DataHub.BaseUrl}/{route}"))
            {
                request.Content = new StringContent(JsonSerializer.Serialize(body), Encoding.UTF8, "application/json");
                // DataHub reads the token from a "jwt" header, not from Authorization.
                request.Headers.Add("jwt", UserJwt);
                using (var response = await http.SendAsync(request))
                {
                    var text = await response.Content.ReadAsStringAsync();
                    Assert.True(response.IsSuccessStatusCode, $"{route}: {(int)response.StatusCode} {text}");
                    return string.IsNullOrEmpty(text) ? null : JsonNode.Parse(text);
                }
            }
        }

        public static Guid Id(JsonNode model) => (Guid)model["Id"];

        /// <summary>Person of the IdentityManagement stand-in, taken into ZK (Person/Activate) and active there</summary>
        public async Task<JsonNode> Person(string personToken)
        {
            // The person must be activated in ZK before GetByToken can find it.
            await Post($"api/Person/Activate?personenToken={personToken}&isActiveInZK=true");
            return await Post($"api/Person/GetByToken?personToken={personToken}");
        }

        /// <summary>Door controller with one entrance per name given</summary>
        public async Task<(JsonNode Tuercontroller, JsonNode[] Eingaenge)> Tuercontroller(string name, string typCategorie, params string[] eingaenge)
        {
            // The token is "TC." plus the name with spaces turned into dots, for example "Haupt
            // Tor" gives "TC.Haupt.Tor".
            var tuercontroller = await Post("api/Tuercontroller/Add", new { Name = name, TuercontrollerToken = "TC." + name.Replace(' ', '.'), TypCategorie = typCategorie });
            var models = new List<JsonNode>();
            foreach (var eingang in eingaenge)
            {
                // Kuerzel is the first three characters, so an entrance name shorter than three
                // throws.
                models.Add(await Post("api/Eingang/Add", new { Name = eingang, Kuerzel = eingang.Substring(0, 3), RefIdTuercontroller = Id(tuercontroller), Typ = "Online" }));
            }
            return (tuercontroller, models.ToArray());
        }

        /// <summary>
        /// Single throws when no zone, or more than one, has that name.
        /// </summary>
        public async Task<Guid> Zeitzone(string name) =>
            Id((await Post("api/Zeitzone/GetAll")).AsArray().Single(z => (string)z["Name"] == name));

        private string Authenticate(string method, object body)
        {
            using (var http = new HttpClient())
            {
                var answer = http.PostAsync($"{IdentityServices.BaseUrl}/api/Authentication/{method}",
                    new StringContent(JsonSerializer.Serialize(body), Encoding.UTF8, "application/json")).GetAwaiter().GetResult();
                answer.EnsureSuccessStatusCode();
                // The answer is a JSON string, so it is deserialized to drop the quotes.
                return JsonSerializer.Deserialize<string>(answer.Content.ReadAsStringAsync().GetAwaiter().GetResult());
            }
        }

        private string LogonJwt(string user, string password)
        {
            // Redirects are not followed, so the logon's Location header stays readable.
            using (var http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }))
            {
                var logon = http.PostAsync(IdentityServices.BaseUrl + "/Logon", new FormUrlEncodedContent(new Dictionary<string, string>
                {
                    ["UserName"] = user, ["Password"] = password, ["returnUrl"] = "http://127.0.0.1/"
                })).GetAwaiter().GetResult();
                var transferToken = Regex.Match(logon.Headers.Location.ToString(), "transfertoken=([^&]+)").Groups[1].Value;
                // The token comes URL-encoded in the query and is unescaped before use.
                return Authenticate("GetJWTTokenV2", new { TransferToken = Uri.UnescapeDataString(transferToken) });
            }
        }

        public void Dispose()
        {
            // Teardown runs in reverse order of startup; the null checks cover a constructor that
            // stopped early.
            Http?.Dispose();
            Zk?.Dispose();
            IdentityServices?.Dispose();
            DataHub?.Dispose();
            // DataHub is stopped first so the SQLite database and its WAL side files are no longer
            // in use when deleted.
            foreach (var file in new[] { _DataHubDatabase, _DataHubDatabase + "-wal", _DataHubDatabase + "-shm" })
            {
                if (File.Exists(file)) File.Delete(file);
            }
        }
    }

    /// <summary>
    /// One fixture instance, and so one set of processes, is shared by every test class in this
    /// collection.
    /// </summary>
    [CollectionDefinition(Name)]
    public class ZkServiceCollection : ICollectionFixture<ZkServiceFixture>
    {
        public const string Name = "ZK.Service in IdentityManagement mode";
    }
}
