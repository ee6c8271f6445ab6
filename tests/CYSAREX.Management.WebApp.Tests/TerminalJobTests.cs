using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace CYSAREX.Management.WebApp.Tests
{
    /// <summary>
    /// The jobs of the terminal administration over HTTP with the forms login cookie, as a browser does them.
    /// </summary>
    public class TerminalJobTests : IClassFixture<ManagementWebAppFixture>
    {
        private readonly HttpClient _Http;

        public TerminalJobTests(ManagementWebAppFixture fixture)
        {
            _Http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false }) { BaseAddress = new Uri(fixture.BaseUrl) };
        }

        [Fact]
        public async Task Login_ConfiguredUserOpensTerminals_WrongPasswordRefused()
        {
            var anonymous = await _Http.GetAsync("/Terminal");
            Assert.Equal(HttpStatusCode.Found, anonymous.StatusCode);
            Assert.Contains("/Account/Login", anonymous.Headers.Location.OriginalString);

            var wrong = await Post("/Account/Login", ("Username", ManagementWebAppFixture.Username), ("Password", "falsch"));
            Assert.Equal(HttpStatusCode.OK, wrong.StatusCode);
            Assert.Contains("Benutzername oder Passwort ist falsch.", await wrong.Content.ReadAsStringAsync());
            Assert.Equal(HttpStatusCode.Found, (await _Http.GetAsync("/Terminal")).StatusCode);

            await Login();
            var terminals = await _Http.GetAsync("/Terminal");
            Assert.Equal(HttpStatusCode.OK, terminals.StatusCode);
            Assert.Contains("<h2>Terminals</h2>", await terminals.Content.ReadAsStringAsync());
        }

        [DatabaseFact]
        public async Task Index_ListsTerminals_MobileAppSerialGetsItsPrefix()
        {
            await Login();
            var serial = NewSerial();
            await CreateTerminal("RENBETIXMobileApp", "Handy Lager", serial, true, "MobileApp/" + serial);

            var row = Row(await Page("/Terminal"), "MobileApp/" + serial);
            Assert.Contains("<td>Handy Lager</td>", row);
            Assert.Contains("<td>RENBETIXMobileApp</td>", row);
            Assert.Contains("<td>aktiv</td>", row);
        }

        [DatabaseFact]
        public async Task Create_SavesTerminal_EmptyDescriptionRefused()
        {
            await Login();
            await CreateTerminal("Timi2LAN", "Kantine", NewSerial(), true);

            var serial = NewSerial();
            var refused = await Post("/Terminal/Create", CreateFields("Timi2LAN", "", serial, true));
            Assert.Equal(HttpStatusCode.OK, refused.StatusCode);
            Assert.Matches("<li>[^<]*Description</li>", await refused.Content.ReadAsStringAsync());
            Assert.DoesNotContain(serial, await Page("/Terminal"));
        }

        [DatabaseFact]
        public async Task Edit_PauseSelectListOnAndOff()
        {
            await Login();
            var serial = NewSerial();
            var deviceId = await CreateTerminal("Timi2LAN", "Eingang", serial, true);

            Assert.Equal(HttpStatusCode.Found, (await Post("/Terminal/Edit", EditFields(deviceId, "Eingang Nord", serial, "", true))).StatusCode);
            var edit = await Page($"/Terminal/Edit?deviceId={deviceId}");
            var refId = Regex.Match(edit, "name=\"RefIdSelectListFG\" type=\"hidden\" value=\"(\\d+)\"").Groups[1].Value;
            Assert.NotEqual("", refId);
            Assert.Contains("<input checked=\"checked\" id=\"PauseFGEnabled\"", edit);
            Assert.Contains("value=\"Eingang Nord\"", edit);

            Assert.Equal(HttpStatusCode.Found, (await Post("/Terminal/Edit", EditFields(deviceId, "Eingang Nord", serial, refId, false))).StatusCode);
            edit = await Page($"/Terminal/Edit?deviceId={deviceId}");
            Assert.Contains("name=\"RefIdSelectListFG\" type=\"hidden\" value=\"\"", edit);
            Assert.DoesNotContain("checked=\"checked\" id=\"PauseFGEnabled\"", edit);
        }

        [DatabaseFact]
        public async Task Enable_DisabledTerminalBecomesActive()
        {
            await Login();
            var serial = NewSerial();
            await CreateTerminal("CTITC2", "Werkstatt", serial, false);
            Assert.Contains("<td>deaktiviert</td>", Row(await Page("/Terminal"), serial));

            Assert.Contains("<td>aktiv</td>", Row(await SubmitRowForm(serial, "Enable"), serial));
        }

        [DatabaseFact]
        public async Task Disable_ActiveTerminalBecomesDisabled()
        {
            await Login();
            var serial = NewSerial();
            await CreateTerminal("CTIKFS2", "Lager", serial, true);

            Assert.Contains("<td>deaktiviert</td>", Row(await SubmitRowForm(serial, "Disable"), serial));
        }

        [DatabaseFact]
        public async Task Delete_RemovesTerminal_LinkOrPostWithoutTokenRefused()
        {
            await Login();
            var serial = NewSerial();
            var deviceId = await CreateTerminal("RENBETIXKaro", "Empfang", serial, true);

            Assert.Equal(HttpStatusCode.NotFound, (await _Http.GetAsync($"/Terminal/Delete?deviceId={deviceId}")).StatusCode);
            Assert.Equal(HttpStatusCode.InternalServerError, (await Post($"/Terminal/Delete?deviceId={deviceId}")).StatusCode);
            Assert.Contains(serial, await Page("/Terminal"));

            Assert.DoesNotContain(serial, await SubmitRowForm(serial, "Delete"));
            Assert.DoesNotContain(serial, await Page("/Terminal"));
        }


        private static string NewSerial() => "T" + Guid.NewGuid().ToString("N").Substring(0, 12);

        private async Task Login()
        {
            var response = await Post("/Account/Login", ("Username", ManagementWebAppFixture.Username), ("Password", ManagementWebAppFixture.Password));
            Assert.Equal(HttpStatusCode.Found, response.StatusCode);
        }

        private async Task<int> CreateTerminal(string deviceType, string description, string serial, bool enabled, string listedSerial = null)
        {
            var response = await Post("/Terminal/Create", CreateFields(deviceType, description, serial, enabled));
            Assert.Equal(HttpStatusCode.Found, response.StatusCode);
            return int.Parse(Regex.Match(Row(await Page("/Terminal"), listedSerial ?? serial), "deviceId=(\\d+)").Groups[1].Value);
        }

        private static (string, string)[] CreateFields(string deviceType, string description, string serial, bool enabled) => new[]
        {
            ("DeviceType", deviceType), ("Description", description), ("SerialNo", serial), ("TGroup", "1"), ("Enabled", enabled ? "true" : "false")
        };

        private static (string, string)[] EditFields(int deviceId, string description, string serial, string refIdSelectListFG, bool pause) => new[]
        {
            ("DeviceId", deviceId.ToString()), ("RefIdSelectListFG", refIdSelectListFG), ("DeviceType", "Timi2LAN"), ("Description", description),
            ("SerialNo", serial), ("TGroup", "1"), ("BookLockTimeOut", "5"), ("BookOkTimeOut", "5"), ("PinLen", "0"),
            ("AlleAusweiseBuchenEnabled", "false"), ("PauseFGEnabled", pause ? "true" : "false"), ("Enabled", "true")
        };

        /// <summary>Submits the form of the terminal's row that posts to <paramref name="action"/>, with its anti-forgery token.</summary>
        private async Task<string> SubmitRowForm(string serial, string action)
        {
            var form = Regex.Match(Row(await Page("/Terminal"), serial), $"<form action=\"(/Terminal/{action}[^\"]*)\"(?:(?!</form>).)*name=\"__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]*)\"", RegexOptions.Singleline);
            Assert.True(form.Success, $"no {action} form for {serial}");
            var response = await Post(form.Groups[1].Value, ("__RequestVerificationToken", form.Groups[2].Value));
            var content = await response.Content.ReadAsStringAsync();
            Assert.True(response.StatusCode == HttpStatusCode.OK, $"{action}: {(int)response.StatusCode}\n{content}");
            return content;
        }

        private static string Row(string page, string serial)
        {
            var row = Regex.Match(page, $"<tr>((?:(?!</tr>).)*<td>{Regex.Escape(serial)}</td>(?:(?!</tr>).)*)</tr>", RegexOptions.Singleline);
            Assert.True(row.Success, $"no row with serial {serial}");
            return row.Value;
        }

        private async Task<string> Page(string url)
        {
            var response = await _Http.GetAsync(url);
            var content = await response.Content.ReadAsStringAsync();
            Assert.True(response.StatusCode == HttpStatusCode.OK, $"{url}: {(int)response.StatusCode}\n{content}");
            return content;
        }

        private Task<HttpResponseMessage> Post(string url, params (string Name, string Value)[] fields)
        {
            var pairs = new List<KeyValuePair<string, string>>();
            foreach (var field in fields) pairs.Add(new KeyValuePair<string, string>(field.Name, field.Value));
            return _Http.PostAsync(url, new FormUrlEncodedContent(pairs));
        }
    }
}
