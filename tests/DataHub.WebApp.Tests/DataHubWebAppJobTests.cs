using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using Xunit;

namespace DataHub.WebApp.Tests
{
    /// <summary>
    /// The browser jobs of DataHub.WebApp in its AuthToken mode, against a running DataHub.Service.
    /// </summary>
    [Collection(WebAppCollection.Name)]
    public class DataHubWebAppJobTests
    {
        private readonly WebAppFixture _Fixture;

        public DataHubWebAppJobTests(WebAppFixture fixture)
        {
            _Fixture = fixture;
        }

        /// <summary>
        /// A fresh browser per test, so cookies and the chosen time span don't leak between tests.
        /// </summary>
        private async Task<Browser> LoggedIn()
        {
            var browser = new Browser(_Fixture.WebApp.BaseUrl);
            await browser.Login(WebAppFixture.Secret);
            return browser;
        }

        [Fact]
        public async Task Login_WithTheConfiguredSecretOpensTheOverview_AWrongOneLeadsBackToLogin()
        {
            using var wrong = new Browser(_Fixture.WebApp.BaseUrl);
            using var right = new Browser(_Fixture.WebApp.BaseUrl);

            var refused = await wrong.Login("not-the-secret");
            var overview = await right.Login(WebAppFixture.Secret);

            // A wrong secret ends, after redirects, on the login page again with the secret field.
            Assert.Equal("/Home/Login", refused.Url.AbsolutePath);
            Assert.Contains("name=\"secret\"", refused.Html);
            Assert.Equal(HttpStatusCode.OK, overview.Status);
            Assert.Equal("/", overview.Url.AbsolutePath);
            Assert.Contains("<table id=\"statistik\">", overview.Html);
        }

        [Fact]
        public async Task Overview_ShowsTheStatisticsPerTypeAndIdentity()
        {
            using var browser = await LoggedIn();

            var rows = (await browser.Get("/")).Rows("statistik");

            // Column 0 is the type, column 1 the identity, column 4 the count. The row with empty
            // identity holds 3 = 2 + 1 of the two terminals.
            Assert.Contains(rows, r => r[0] == "BuchungModel" && r[1] == "Terminal.1" && r[4] == "2");
            Assert.Contains(rows, r => r[0] == "BuchungModel" && r[1] == "Terminal.2" && r[4] == "1");
            Assert.Contains(rows, r => r[0] == "BuchungModel" && r[1] == "" && r[4] == "3");
            Assert.Contains(rows, r => r[0] == "ZeiterfassungsprofilModel" && r[1] == "User.1" && r[4] == "1");
        }

        [Fact]
        public async Task Overview_CountsOnlyTheChosenTimeSpanAndRemembersIt()
        {
            using var browser = await LoggedIn();
            var overview = await browser.Get("/");
            // The form post is refused without the anti-forgery token of the overview page.
            var token = Regex.Match(overview.Html, "name=\"__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)\"").Groups[1].Value;
            var now = DateTimeOffset.UtcNow;

            var chosen = await browser.PostForm("/", new Dictionary<string, string>
            {
                ["SendedInterval"] = "custmzd",
                ["EarliestSended"] = now.AddHours(-3).ToString("o"),
                ["LatestSended"] = now.AddHours(-2).ToString("o"),
                ["__RequestVerificationToken"] = token
            });
            // A plain GET without form values must still show the chosen span.
            var again = await browser.Get("/");

            Assert.Equal(HttpStatusCode.OK, chosen.Status);
            Assert.NotEmpty(overview.Rows("statistik"));
            Assert.Empty(chosen.Rows("statistik"));
            Assert.Empty(again.Rows("statistik"));
            Assert.Contains("Zeitraum: custmzd", again.Html);
        }

        [Fact]
        public async Task Details_ListsTheEntriesOfTypeAndIdentity()
        {
            using var browser = await LoggedIn();
            var overview = await browser.Get("/");

            var details = await browser.Get(overview.Link("Details", "identityToken=Terminal.1"));

            var rows = details.Rows("eintraege");
            Assert.Equal(2, rows.Count);
            // Columns 1 and 2 hold type and identity.
            Assert.All(rows, r => Assert.Equal(new[] { "BuchungModel", "Terminal.1" }, r.Skip(1).Take(2)));
            Assert.Contains(rows, r => r[4].Contains("\"AnzeigeName\":\"Gehen\""));
        }

        [Fact]
        public async Task Details_OfAProfileShowItsSizeInsteadOfItsData()
        {
            using var browser = await LoggedIn();

            var details = await browser.Get("/Home/Details?type=ZeiterfassungsprofilModel&identityToken=User.1&" + WebAppFixture.Last60Minutes());

            var row = details.Rows("eintraege").Single();
            // For a profile, column 3 holds the UTF-8 byte size of the XML, and the data is shown
            // as null.
            Assert.Equal(Encoding.UTF8.GetByteCount(WebAppFixture.ProfileXml).ToString(), row[3]);
            Assert.Contains("\"Data\":null", row[4]);
        }

        [Fact]
        public async Task Download_ReturnsTheEntryAsJsonFile()
        {
            using var browser = await LoggedIn();
            var details = await browser.Get("/Home/Details?type=BuchungModel&identityToken=Terminal.2&" + WebAppFixture.Last60Minutes());

            var file = await browser.Get(details.Link("Download", "Download"));

            Assert.Equal(HttpStatusCode.OK, file.Status);
            Assert.Equal("application/json", file.MediaType);
            Assert.StartsWith("BuchungModel_", file.FileName);
            Assert.EndsWith("_Terminal.2.json", file.FileName);
            Assert.Equal("P2", JsonDocument.Parse(file.Bytes).RootElement.GetProperty("PersonToken").GetString());
        }

        [Fact]
        public async Task Download_OfAProfileReturnsItsDecodedXml()
        {
            using var browser = await LoggedIn();
            var details = await browser.Get("/Home/Details?type=ZeiterfassungsprofilModel&identityToken=User.1&" + WebAppFixture.Last60Minutes());

            var file = await browser.Get(details.Link("Download", "Download"));

            Assert.Equal("application/xml", file.MediaType);
            Assert.EndsWith("_User.1.xml", file.FileName);
            Assert.Equal(WebAppFixture.ProfileXml, Encoding.UTF8.GetString(file.Bytes));
        }

        [Fact]
        public async Task Download_FromADataHubUrlNotConfiguredIsRefused()
        {
            using var browser = await LoggedIn();
            var details = await browser.Get("/Home/Details?type=BuchungModel&identityToken=Terminal.2&" + WebAppFixture.Last60Minutes());
            var link = details.Link("Download", "Download");
            // Swaps the escaped service URL in the download link for an address that is not
            // configured.
            var foreign = link.Replace(Uri.EscapeDataString(_Fixture.Service.BaseUrl + "/"), Uri.EscapeDataString("http://127.0.0.1:9/"));

            var file = await browser.Get(foreign);

            // Proves the link really changed, so the 500 comes from the foreign address.
            Assert.NotEqual(link, foreign);
            Assert.Equal(HttpStatusCode.InternalServerError, file.Status);
            Assert.Null(file.FileName);
        }

        [Fact]
        public async Task Info_IsForbiddenWithoutTheInfoRoleOfAJwtUser()
        {
            using var browser = await LoggedIn();

            var info = await browser.Get("/Home/Info");

            // A secret login has no Info role.
            Assert.Equal(HttpStatusCode.Forbidden, info.Status);
            Assert.Contains("Keine Berechtigung", info.Html);
        }

        [Fact]
        public async Task SecurityRoleGetAll_ListsTheRolesOfTheWebAppWithoutLogin()
        {
            using var http = new HttpClient();

            // A plain HttpClient without cookies, so this call is made without login.
            var json = JsonDocument.Parse(await http.GetStringAsync(_Fixture.WebApp.BaseUrl + "/SecurityRole/GetAll")).RootElement;

            var roles = json.EnumerateArray().ToDictionary(r => r.GetProperty("securityRoleToken").GetString());
            Assert.Equal(new[] { "DataHubWebApp", "DataHubWebApp_Info" }, roles.Keys.OrderBy(k => k));
            Assert.Equal("SysAdmin", roles["DataHubWebApp"].GetProperty("standardUserRoleTokens").EnumerateArray().Single().GetString());
            Assert.Equal("DataHubWebApp", roles["DataHubWebApp_Info"].GetProperty("securityRoleCategories").EnumerateArray().Single().GetString());
        }
    }
}
