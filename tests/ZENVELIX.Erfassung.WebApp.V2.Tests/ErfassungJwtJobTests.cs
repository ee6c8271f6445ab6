using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Xunit;

namespace ZENVELIX.Erfassung.WebApp.V2.Tests
{
    /// <summary>
    /// The jobs of ZENVELIX.Erfassung.WebApp.V2 in JWT mode, against the IdentityServices stand-in, DataHub.Service and DataHub.WebApp.
    /// </summary>
    public class ErfassungJwtJobTests : IClassFixture<ErfassungJwtFixture>
    {
        private readonly ErfassungJwtFixture _App;

        public ErfassungJwtJobTests(ErfassungJwtFixture app)
        {
            _App = app;
        }

        private static string NewToken(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 10);

        [Fact]
        public async Task LogonJwt_GivesTheUserOfTheLogonPageAndRejectsAWrongToken()
        {
            var logonUrl = await _App.Http.GetStringAsync("api/Logon/GetLogonUrl");
            var transferToken = await _App.LogonAtLogonPage(logonUrl, "admin", "admin");
            var user = await _App.Get("api/Logon/GetAuthUser?transfertoken=" + transferToken, null);
            var jwt = (string)user.Body["authToken"];
            // A transfer token works once; the second use gives 204.
            var usedTransferToken = await _App.Get("api/Logon/GetAuthUser?transfertoken=" + transferToken, null);
            var fromJwt = await _App.Get("api/Logon/GetAuthUserModelFromJWT?jwt=" + jwt, null);
            // A malformed JWT gives validationResult 2 and no user, whereas the valid one gives 0.
            var fromWrongJwt = await _App.Get("api/Logon/GetAuthUserModelFromJWT?jwt=kein.gueltiges.jwt", null);
            var withJwt = await _App.Post("api/DataHub/GetDataHubUrls", new { }, jwt);
            var withWrongJwt = await _App.Post("api/DataHub/GetDataHubUrls", new { }, "kein.gueltiges.jwt");
            var appSettings = await _App.Get("api/AppSettings/GetAppSettings", null);

            Assert.StartsWith(_App.IdentityServices.BaseUrl + "/Logon?returnUrl=", logonUrl);
            Assert.True((bool)user.Body["isJwt"]);
            Assert.Equal("InitialMandant", (string)user.Body["mandantToken"]);
            Assert.Equal("admin", (string)user.Body["userName"]);
            Assert.Equal("User.Admin", (string)user.Body["userIdentity"]);
            Assert.True((bool)user.Body["hasWebAppService"]);
            // This role comes from the Users entry in the fixture's IdentityServices
            // configuration.
            Assert.Contains(user.Body["securityroleModels"].AsArray(), r => (string)r["securityRoleToken"] == "ZWErfassungWebApp" && (string)r["serviceToken"] == "ZENVELIX.Erfassung.WebApp");
            Assert.Equal(HttpStatusCode.NoContent, usedTransferToken.Status);
            Assert.Equal(0, (int)fromJwt.Body["validationResult"]);
            Assert.Equal("admin", (string)fromJwt.Body["authUserModel"]["userName"]);
            Assert.Equal(2, (int)fromWrongJwt.Body["validationResult"]);
            Assert.Null(fromWrongJwt.Body["authUserModel"]);
            Assert.Equal(new[] { _App.DataHub.BaseUrl }, withJwt.Body.AsArray().Select(u => (string)u));
            Assert.Equal(HttpStatusCode.Unauthorized, withWrongJwt.Status);
            // JWT mode gives 480, whereas Direct mode gives int.MaxValue.
            Assert.Equal(480, (int)appSettings.Body["authCookieValidity"]);
        }

        [Fact]
        public async Task BookingHistory_ShowsTheSentBookingsOfThePersonThroughDataHubWebApp()
        {
            var jwt = await _App.GetUserJwt();
            var person = NewToken("P");
            var sent = await _App.Post("api/Buchung/SendEvents", new
            {
                userIdentity = "User.Admin", dataHubServiceUrl = _App.DataHub.BaseUrl,
                buchungModels = new[] { new { personToken = person, zeitstempel = DateTimeOffset.Now.AddMinutes(-5), typ = 1, anzeigeName = "Kommen" } }
            }, jwt);

            var history = await _App.Get("api/Buchung/GetBookingHistory?personToken=" + person, jwt);
            // The second personToken matches no booking, so exactly one result is expected.
            var lastBookings = await _App.Get($"api/Buchung/GetLastBookings?searchLastBooking=01:00:00&personToken={person}&personToken=niemand", jwt);
            var withoutJwt = await _App.Get("api/Buchung/GetBookingHistory?personToken=" + person, null);

            Assert.True((bool)sent.Body);
            var booking = history.Body.AsArray().Single();
            Assert.Equal(person, (string)booking["personToken"]);
            Assert.Equal("Kommen", (string)booking["anzeigeName"]);
            Assert.Equal(person, (string)lastBookings.Body.AsArray().Single()["personToken"]);
            Assert.Equal(HttpStatusCode.Unauthorized, withoutJwt.Status);
        }

        [Fact]
        public async Task FehlzeitAntrag_LinksToTheZWManagementWebAppNamedByIdentityManagement()
        {
            var jwt = await _App.GetUserJwt();

            // The request is built by hand because the answer is a plain URL, not JSON, and Send
            // would try to parse it as JSON.
            var link = await _App.Http.SendAsync(new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Get, "api/FehlzeitAntrag/GetAntragUrl?personToken=P7") { Headers = { { "Authorization", "Bearer " + jwt } } });

            // The link is the ZW Management URL from IdentityServices, plus the FehlzeitAntrag
            // path and the person token.
            Assert.Equal(ErfassungJwtFixture.ZWManagementUrl + "/Arbeitskalender/FehlzeitAntrag?persontoken=P7", await link.Content.ReadAsStringAsync());
        }
    }
}
