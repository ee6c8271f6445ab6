using Backend.Tests;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text.Json.Nodes;
using System.Threading.Tasks;

namespace ZENVELIX.Erfassung.WebApp.V2.Tests
{
    /// <summary>
    /// ZENVELIX.Erfassung.WebApp.V2 in JWT (IDM) mode with the IdentityServices stand-in, DataHub.Service and DataHub.WebApp.
    /// </summary>
    public class ErfassungJwtFixture : IDisposable
    {
        /// <summary>
        /// No process is started for this URL. IdentityServices only hands it out for
        /// ZW.Management.WebApp, and the FehlzeitAntrag test checks the link against it.
        /// </summary>
        public const string ZWManagementUrl = "http://zw.example/ZWManagement";

        private readonly string _DatabaseFile = Path.Combine(Path.GetTempPath(), $"erfassung-datahub-{Guid.NewGuid():N}.db");

        public ErfassungJwtFixture()
        {
            // All ports are chosen before any process starts, because each configuration must name
            // the URLs of processes started after it.
            int idmPort = ProgramProcess.FreePort(), hubPort = ProgramProcess.FreePort(), webAppPort = ProgramProcess.FreePort(), appPort = ProgramProcess.FreePort();
            string idm = $"http://127.0.0.1:{idmPort}", hub = $"http://127.0.0.1:{hubPort}", webApp = $"http://127.0.0.1:{webAppPort}";

            // The Services entries are the registry IdentityServices resolves service tokens from.
            // The Users entry puts the ZWErfassungWebApp role at index 2 of the first user's
            // roles, and GetAuthUser later lists that role.
            IdentityServices = new ProgramProcess(ProgramProcess.Program("stubs/IdentityServices", "IdentityServices"), new Dictionary<string, string>
            {
                ["Services__0__ServiceToken"] = "Authentication.Service", ["Services__0__ConnectionUrl"] = "", ["Services__0__Category"] = "Authentication.Category",
                ["Services__1__ServiceToken"] = "DataHub.Service", ["Services__1__ConnectionUrl"] = hub, ["Services__1__Category"] = "DataHub.Default.Category",
                ["Services__2__ServiceToken"] = "DataHub.WebApp", ["Services__2__ConnectionUrl"] = webApp, ["Services__2__Category"] = "DataHub.WebApp.Category",
                ["Services__3__ServiceToken"] = "ZW.Management.WebApp", ["Services__3__ConnectionUrl"] = ZWManagementUrl, ["Services__3__Category"] = "ZW.Category",
                ["Services__4__ServiceToken"] = "ZENVELIX.Erfassung.WebApp", ["Services__4__ConnectionUrl"] = $"http://127.0.0.1:{appPort}", ["Services__4__Category"] = "ZW.Category",
                ["Users__0__SecurityRoles__2__SecurityRoleToken"] = "ZWErfassungWebApp", ["Users__0__SecurityRoles__2__ServiceToken"] = "ZENVELIX.Erfassung.WebApp"
            }, idmPort);
            DataHub = new ProgramProcess(ProgramProcess.Program("007_DataHubService/src/DataHub.Service", "DataHub.Service"), new Dictionary<string, string>
            {
                ["AuthenticationServiceUrl"] = idm,
                ["ConnectionStrings__DataHubDatabase"] = $"Data Source={_DatabaseFile}"
            }, hubPort);
            DataHubWebApp = new ProgramProcess(ProgramProcess.Program("008_DataHubWebApp/src/DataHub.WebApp", "DataHub.WebApp"), new Dictionary<string, string>
            {
                ["IdentityManagementServiceConnection"] = idm + "/"
            }, webAppPort);
            Erfassung = new ProgramProcess(ProgramProcess.Program("043_ZENVELIXErfassungWebAppV2/src/ZENVELIX.Erfassung.WebApp.V2", "ZENVELIX.Erfassung.WebApp.V2"), new Dictionary<string, string>
            {
                ["DataHubSettings__DataHubConfiguration"] = "IDM",
                ["AppSettings__IdentityManagementServiceConnectionUrl"] = idm,
                ["AppSettings__AuthenticationServiceConnectionUrl"] = idm,
                ["AppSettings__AppToken"] = "ZENVELIX.Erfassung.WebApp",
                ["AppSettings__DataHubWebAppServiceToken"] = "DataHub.WebApp",
                ["AppSettings__ZWManagementWebAppServiceToken"] = "ZW.Management.WebApp"
            }, appPort);
            Http = new HttpClient { BaseAddress = new Uri(Erfassung.BaseUrl) };
            // Redirects are not followed, so the 302 of the logon POST can be read for its
            // Location.
            IdentityServicesHttp = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }) { BaseAddress = new Uri(IdentityServices.BaseUrl) };
        }

        public ProgramProcess IdentityServices { get; }

        public ProgramProcess DataHub { get; }

        public ProgramProcess DataHubWebApp { get; }

        public ProgramProcess Erfassung { get; }

        public HttpClient Http { get; }

        public HttpClient IdentityServicesHttp { get; }

        /// <summary>
        /// Signs the user on at the logon page the app names, as the browser does, and returns the transfer token of the redirect
        /// </summary>
        public async Task<string> LogonAtLogonPage(string logonUrl, string userName, string password)
        {
            // The redirect after logon goes to the app root carrying the transfer token.
            var returnUrl = Erfassung.BaseUrl + "/";
            var form = new FormUrlEncodedContent(new Dictionary<string, string> { ["UserName"] = userName, ["Password"] = password, ["returnUrl"] = returnUrl });
            // GetLeftPart(Path) drops the query of the logon URL, for example
            // .../Logon?returnUrl=x becomes .../Logon. The returnUrl travels in the form instead.
            using (var response = await IdentityServicesHttp.PostAsync(new Uri(logonUrl).GetLeftPart(UriPartial.Path), form))
            {
                // Anything but a 302, such as a rejected logon, gives null.
                if (response.StatusCode != HttpStatusCode.Redirect) return null;
                var location = response.Headers.Location.ToString();
                // Everything after "transfertoken=" in the Location is taken as the token.
                return location.Substring(location.IndexOf("transfertoken=", StringComparison.Ordinal) + "transfertoken=".Length);
            }
        }

        /// <summary>
        /// The user's JWT as the app's client gets it: logon URL, logon page, GetAuthUser with the transfer token
        /// </summary>
        public async Task<string> GetUserJwt()
        {
            // Signs on as the admin user that IdentityServices is configured with.
            var transferToken = await LogonAtLogonPage(await Http.GetStringAsync("api/Logon/GetLogonUrl"), "admin", "admin");
            var user = await Get("api/Logon/GetAuthUser?transfertoken=" + transferToken, null);
            return (string)user.Body["authToken"];
        }

        public Task<(HttpStatusCode Status, JsonNode Body)> Get(string route, string bearer) => ErfassungDirectFixture.Send(Http, HttpMethod.Get, route, null, bearer);

        public Task<(HttpStatusCode Status, JsonNode Body)> Post(string route, object body, string bearer) => ErfassungDirectFixture.Send(Http, HttpMethod.Post, route, body, bearer);

        /// <summary>
        /// Clients first, then the processes in reverse start order, and the database files last.
        /// </summary>
        public void Dispose()
        {
            Http.Dispose();
            IdentityServicesHttp.Dispose();
            Erfassung.Dispose();
            DataHubWebApp.Dispose();
            DataHub.Dispose();
            IdentityServices.Dispose();
            foreach (var file in new[] { _DatabaseFile, _DatabaseFile + "-wal", _DatabaseFile + "-shm" })
            {
                if (File.Exists(file)) File.Delete(file);
            }
        }
    }
}
