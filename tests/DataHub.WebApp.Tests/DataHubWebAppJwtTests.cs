using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using DataHub.Client;
using Xunit;

namespace DataHub.WebApp.Tests
{
    /// <summary>
    /// DataHub.WebApp in its JWT mode: logon at the Authentication service, DataHub services and roles from IdentityManagement.
    /// </summary>
    public class DataHubWebAppJwtTests : IClassFixture<JwtWebAppFixture>
    {
        private readonly JwtWebAppFixture _Fixture;

        public DataHubWebAppJwtTests(JwtWebAppFixture fixture)
        {
            _Fixture = fixture;
        }

        [Fact]
        public async Task Info_AfterLogonListsTheDataHubServicesOfIdentityManagement()
        {
            // The first page is the logon page the WebApp redirects to; its query carries the
            // returnUrl that OpenWithLogon posts back.
            var (browser, logon, info) = await _Fixture.OpenWithLogon("/Home/Info", "admin");
            using (browser)
            {
                // The logon page is served by IdentityServices, so the WebApp sent the browser
                // there before showing Info.
                Assert.Equal(_Fixture.IdentityServices.Port, logon.Url.Port);
                Assert.Equal("/Logon", logon.Url.AbsolutePath);
                Assert.Equal(HttpStatusCode.OK, info.Status);
                Assert.Equal("/Home/Info", info.Url.AbsolutePath);
                // There is exactly one row, because the fixture configures only one service; the
                // URL keeps the trailing slash it was configured with.
                Assert.Equal(new[] { "DataHub", _Fixture.Service.BaseUrl + "/" }, info.Rows("services").Single());
            }
        }

        [Fact]
        public async Task Overview_ShowsTheStatisticsOfTheUsersMandant()
        {
            var (browser, _, overview) = await _Fixture.OpenWithLogon("/", "user");
            using (browser)
            {
                // The JWT fixture sends exactly one BuchungModel event from Terminal.1, so the
                // fifth column must read "1".
                Assert.Contains(overview.Rows("statistik"), r => r[0] == "BuchungModel" && r[1] == "Terminal.1" && r[4] == "1");
                Assert.Contains("Mandant: " + JwtWebAppFixture.MandantToken, overview.Html);
            }
        }

        [Fact]
        public async Task Info_IsForbiddenForAUserWithoutTheInfoRole()
        {
            var (browser, _, info) = await _Fixture.OpenWithLogon("/Home/Info", "user");
            using (browser)
            {
                // "user" is set up without roles, so the WebApp refuses Info after a successful
                // logon.
                Assert.Equal(HttpStatusCode.Forbidden, info.Status);
                Assert.Contains("Keine Berechtigung", info.Html);
            }
        }

        [Fact]
        public async Task BookingHistory_AcceptsTheUsersJwt()
        {
            using var http = new HttpClient();
            // The JWT comes straight from the Authentication service, with no browser logon.
            var client = new DataHubWebAppClient(_Fixture.WebApp.BaseUrl, http, await _Fixture.UserJwt("user"), true);

            // The one-hour window includes the booking the fixture stamps five minutes before it
            // starts.
            var bookings = await client.GetLastBookingsV2Async(JwtWebAppFixture.MandantToken, TimeSpan.FromHours(1), new List<string> { "P1" });

            Assert.Equal("Kommen", bookings.Single().AnzeigeName);
        }
    }
}
