using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;
using RENBETIX.Extensions.ZEProfil.Abstracts.Models;
using RENBETIX.Extensions.ZEProfil.Services;
using Xunit;

namespace ZENVELIX.Erfassung.WebApp.V2.Tests
{
    /// <summary>
    /// The jobs of ZENVELIX.Erfassung.WebApp.V2 in Direct mode, called over HTTP as its client app calls them.
    /// </summary>
    public class ErfassungDirectJobTests : IClassFixture<ErfassungDirectFixture>
    {
        private readonly ErfassungDirectFixture _App;

        public ErfassungDirectJobTests(ErfassungDirectFixture app)
        {
            _App = app;
        }

        /// <summary>
        /// A prefix plus 10 hex characters, for example "T" plus 10 gives 11 characters. Tests
        /// share one fixture and database, so each test uses its own tokens.
        /// </summary>
        private static string NewToken(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 10);

        [Fact]
        public async Task AppSettings_ComeFromTheSettingsAndTheLogLevelOfWebLogConfig()
        {
            // Called without a bearer: the settings must be readable before logon.
            var result = await _App.Get("api/AppSettings/GetAppSettings", bearer: null);

            Assert.Equal(HttpStatusCode.OK, result.Status);
            Assert.Equal("/erfassung/api", (string)result.Body["apiBaseUrl"]);
            Assert.Equal(2, (int)result.Body["logLevel"]);
            // In Direct mode the cookie validity is int.MaxValue, whereas JWT mode gives 480.
            Assert.Equal(int.MaxValue, (int)result.Body["authCookieValidity"]);
        }

        [Fact]
        public async Task ClientLogging_WritesTheClientMessageIntoTheServerLog()
        {
            var message = NewToken("Meldung");

            var level = await _App.Get("api/Logging/GetLogLevel", bearer: null);
            // The client sends level 5, and the server is expected to write it at ERROR.
            var log = await _App.Post("api/Logging/Log", new { level = 5, message, fileName = "buchung.component.ts", lineNumber = 12, columnNumber = 3 }, bearer: null);

            Assert.Equal(2, (int)level.Body);
            Assert.Equal(HttpStatusCode.OK, log.Status);
            var expected = $"[ClientApp][buchung.component.ts][12][3] {message}";
            // The server log reaches Output asynchronously. The test polls up to 50 × 100 ms = 5 s
            // before asserting.
            for (var i = 0; i < 50 && !_App.Erfassung.Output.Contains(expected); i++) Thread.Sleep(100);
            Assert.Contains(_App.Erfassung.Output.Split('\n'), line => line.Contains(expected) && line.Contains("ERROR"));
        }

        [Fact]
        public async Task LogonDirect_GivesTheDataHubUserOnlyForTheDirectTransferToken()
        {
            var logonUrl = await _App.Http.GetStringAsync("api/Logon/GetLogonUrl");
            // Only this exact transfer token yields the DataHub user. Any other token gives 204 No
            // Content.
            var user = await _App.Get("api/Logon/GetAuthUser?transfertoken=directDataHubTransferToken", bearer: null);
            var wrongTransferToken = await _App.Get("api/Logon/GetAuthUser?transfertoken=irgendwas", bearer: null);
            // A missing or wrong bearer must give 401 on a protected route.
            var withoutToken = await _App.Post("api/DataHub/GetDataHubUrls", new { }, bearer: null);
            var wrongToken = await _App.Post("api/DataHub/GetDataHubUrls", new { }, bearer: "falsch");

            Assert.Equal("directDataHubLogonUrl", logonUrl);
            Assert.Equal(ErfassungDirectFixture.AuthSecret, (string)user.Body["authToken"]);
            Assert.Equal(ErfassungDirectFixture.MandantToken, (string)user.Body["mandantToken"]);
            Assert.Equal("WebApp/*", (string)user.Body["userIdentity"]);
            Assert.False((bool)user.Body["isJwt"]);
            Assert.Equal(HttpStatusCode.NoContent, wrongTransferToken.Status);
            Assert.Equal(HttpStatusCode.Unauthorized, withoutToken.Status);
            Assert.Equal(HttpStatusCode.Unauthorized, wrongToken.Status);
        }

        [Fact]
        public async Task SecurityRoles_ListTheRoleOfTheAppForIdentityManagement()
        {
            var result = await _App.Get("SecurityRole/GetAll", bearer: null);

            var role = result.Body.AsArray().Single();
            Assert.Equal("ZWErfassungWebApp", (string)role["securityRoleToken"]);
            Assert.Contains("Erfassungsapp", role["standardUserRoleTokens"].AsArray().Select(r => (string)r));
        }

        [Fact]
        public async Task DataHubUrls_AreTheConfiguredDataHubService()
        {
            var result = await _App.Post("api/DataHub/GetDataHubUrls", new { });

            Assert.Equal(new[] { _App.DataHub.BaseUrl }, result.Body.AsArray().Select(u => (string)u));
        }

        [Fact]
        public async Task ZEProfil_IsTheNewestProfileTheTServiceSentToTheIdentity()
        {
            // A fresh identity, so profiles sent by other tests are never counted.
            var identity = "WebApp/" + NewToken("T");
            // Alt is sent before Neu, and the later-sent Neu is expected back as the newest.
            foreach (var name in new[] { "Alt", "Neu" })
            {
                var profil = ZeiterfassungsprofilModel.Create(ProfilService.Save(ZEProfilBuilder.Create(name)).Dokument, false);
                var sent = await _App.PostToDataHub("api/DataHubV2/SendMessages", new
                {
                    ToIdentityToken = identity, MessageType = "ZeiterfassungsprofilModel", MandantToken = ErfassungDirectFixture.MandantToken,
                    MessageData = new[] { new { Data = JsonSerializer.Serialize(profil), TimeStamp = profil.Created } }
                });
                Assert.Equal(HttpStatusCode.OK, sent.Status);
            }

            var result = await _App.Post("api/ZEProfil/GetZEProfil", new { userIdentity = identity });
            // Passing back the returned sended timestamp asks for anything newer. There is none,
            // so the expected answer is 204.
            var nothingNewer = await _App.Post("api/ZEProfil/GetZEProfil", new { userIdentity = identity, latestSendedDt = (string)result.Body["sended"] });
            var unknownIdentity = await _App.Post("api/ZEProfil/GetZEProfil", new { userIdentity = "WebApp/unbekannt" });

            Assert.Equal("Neu", (string)result.Body["zeProfil"]["name"]);
            // The validation regex must survive the round trip through DataHub unchanged.
            Assert.Equal("^[0-9]{1,5}$", (string)result.Body["zeProfil"]["zeBuchungAktionList"][0]["zeBuchungValueList"][0]["validationRegEx"]);
            Assert.Equal(HttpStatusCode.NoContent, nothingNewer.Status);
            Assert.Equal(HttpStatusCode.NoContent, unknownIdentity.Status);
        }

        [Fact]
        public async Task Booking_IsSentToDataHubAsBuchungModelEventOfThePerson()
        {
            var identity = "WebApp/" + NewToken("T");
            var person = NewToken("P");

            var sent = await _App.Post("api/Buchung/SendEvents", new
            {
                userIdentity = identity, dataHubServiceUrl = _App.DataHub.BaseUrl,
                buchungModels = new[] { new { personToken = person, zeitstempel = "2026-12-10T08:00:00+01:00", typ = 1, anzeigeName = "Kommen", eingabeschritte = new[] { new { key = "Projekt", value = "42", sortierung = 1, use = 1 } } } }
            });
            // Read back from DataHub.Service directly, not through the app.
            var events = await _App.PostToDataHub("api/DataHubV2/GetEvents", new { EventType = "BuchungModel", MandantToken = ErfassungDirectFixture.MandantToken, IdentityToken = identity });

            Assert.True((bool)sent.Body);
            var stored = events.Body.AsArray().Single();
            Assert.Equal(person, (string)stored["Tag"]);
            // DataTimeStamp is the booking time as the same instant: 08:00+01:00 equals 07:00Z.
            // Tag carries the person token.
            Assert.Equal(DateTimeOffset.Parse("2026-12-10T07:00:00Z"), DateTimeOffset.Parse((string)stored["DataTimeStamp"]));
            var buchung = JsonNode.Parse((string)stored["Data"]);
            Assert.Equal(person, (string)buchung["PersonToken"]);
            Assert.Equal(1, (int)buchung["Typ"]);
            Assert.Equal(DateTimeOffset.Parse("2026-12-10T08:00:00+01:00"), DateTimeOffset.Parse((string)buchung["ZeitstempelDTO"]));
            Assert.Equal("42", (string)buchung["Eingabeschritte"][0]["Value"]);
        }
    }
}
