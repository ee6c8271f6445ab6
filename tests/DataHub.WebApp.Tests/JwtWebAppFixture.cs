using Backend.Tests;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using DataHub.Client;
using DataHub.Service.NSwag;

namespace DataHub.WebApp.Tests
{
    /// <summary>
    /// DataHub.WebApp in its JWT mode: the IdentityServices stand-in (Authentication and IdentityManagement) with a user
    /// holding the WebApp's roles (admin) and one without roles (user), DataHub.Service checking the JWTs with it.
    /// </summary>
    public class JwtWebAppFixture : IDisposable
    {
        public const string MandantToken = "InitialMandant";

        private readonly string _DatabaseFile = Path.Combine(Path.GetTempPath(), $"datahub-webapp-jwt-test-{Guid.NewGuid():N}.db");

        public JwtWebAppFixture()
        {
            // If Start throws, the fixture is never handed to xUnit and never disposed, so
            // processes already started and the database file are cleaned up here before
            // rethrowing.
            try
            {
                Start();
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        private void Start()
        {
            // Service needs the IdentityServices URL and IdentityServices needs the Service URL,
            // so the port is chosen first to break the cycle.
            var identityServicesPort = ProgramProcess.FreePort();
            Service = new ProgramProcess(ProgramProcess.Program("007_DataHubService/src/DataHub.Service", "DataHub.Service"), new Dictionary<string, string>
            {
                ["AuthenticationServiceUrl"] = $"http://127.0.0.1:{identityServicesPort}",
                ["ConnectionStrings__DataHubDatabase"] = $"Data Source={_DatabaseFile}"
            });
            // Listens on the port the Service was already told to use for checking JWTs.
            IdentityServices = new ProgramProcess(ProgramProcess.Program("stubs/IdentityServices", "IdentityServices"), new Dictionary<string, string>
            {
                ["Services__1__ConnectionUrl"] = Service.BaseUrl + "/",
                ["Users__1__UserName"] = "user",
                ["Users__1__Password"] = "user",
                ["Users__1__MandantToken"] = MandantToken,
                ["Users__1__MandantKurzname"] = "Initial"
            }, identityServicesPort);
            // Started last because it needs the IdentityServices URL.
            WebApp = new ProgramProcess(ProgramProcess.Program("008_DataHubWebApp/src/DataHub.WebApp", "DataHub.WebApp"), new Dictionary<string, string>
            {
                ["IdentityManagementServiceConnection"] = IdentityServices.BaseUrl + "/"
            });

            using (var http = new HttpClient())
            {
                // The constructor is synchronous, so the admin's JWT is awaited by blocking.
                var client = new DataHubV2Client(new Uri(Service.BaseUrl), http, UserJwt("admin").GetAwaiter().GetResult(), true);
                // Stamped five minutes ago so that it falls inside the one-hour window of
                // BookingHistory_AcceptsTheUsersJwt.
                client.SendEvents("Terminal.1", "BuchungModel", new List<DataHubSendEventsDataModel> { WebAppFixture.Booking("P1", DateTimeOffset.UtcNow.AddMinutes(-5), "Kommen") }, MandantToken);
            }
        }

        public ProgramProcess Service { get; private set; }

        public ProgramProcess IdentityServices { get; private set; }

        public ProgramProcess WebApp { get; private set; }

        /// <summary>Jwt of the user, as the Authentication service hands it out for the transfer token of its logon page</summary>
        public async Task<string> UserJwt(string user)
        {
            // Redirects stay off so the Location header carrying the transfer token is read from
            // the logon answer itself. A logon that is not redirected leaves Location null, and
            // reading it throws.
            using var http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
            var logon = await http.PostAsync(IdentityServices.BaseUrl + "/Logon", new FormUrlEncodedContent(new Dictionary<string, string>
            {
                ["UserName"] = user, ["Password"] = user, ["returnUrl"] = "http://127.0.0.1/"
            }));
            var transferToken = Regex.Match(logon.Headers.Location.ToString(), "transfertoken=([^&]+)").Groups[1].Value;
            var answer = await http.PostAsync(IdentityServices.BaseUrl + "/api/Authentication/GetJWTTokenV2",
                new StringContent(JsonSerializer.Serialize(new { TransferToken = transferToken }), Encoding.UTF8, "application/json"));
            // The answer body is a JSON string literal; deserializing strips its quotes.
            return JsonSerializer.Deserialize<string>(await answer.Content.ReadAsStringAsync());
        }

        /// <summary>Opens <paramref name="url"/> of the WebApp in a new browser, logging in on the logon page it is sent to</summary>
        public async Task<(Browser Browser, Page Logon, Page Page)> OpenWithLogon(string url, string user)
        {
            var browser = new Browser(WebApp.BaseUrl);
            var logon = await browser.Get(url);
            // The returnUrl arrives escaped in the query. It is unescaped here because the form
            // content escapes it again.
            var returnUrl = Regex.Match(logon.Url.Query, "returnUrl=([^&]+)").Groups[1].Value;
            var page = await browser.PostForm(IdentityServices.BaseUrl + "/Logon", new Dictionary<string, string>
            {
                ["UserName"] = user, ["Password"] = user, ["returnUrl"] = Uri.UnescapeDataString(returnUrl)
            });
            // The logon page is returned too, so tests can check that the redirect went to
            // IdentityServices.
            return (browser, logon, page);
        }

        public void Dispose()
        {
            // Null-conditional, because a failed Start leaves the later processes unset. The
            // processes stop before the files are deleted, so nothing still holds the database
            // open.
            WebApp?.Dispose();
            IdentityServices?.Dispose();
            Service?.Dispose();
            // SQLite in WAL mode keeps -wal and -shm files beside the database.
            foreach (var file in new[] { _DatabaseFile, _DatabaseFile + "-wal", _DatabaseFile + "-shm" })
            {
                if (File.Exists(file)) File.Delete(file);
            }
        }
    }
}
