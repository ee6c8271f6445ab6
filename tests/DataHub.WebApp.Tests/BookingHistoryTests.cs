using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using DataHub.Client;
using RENBETIX.Extensions.DataHub.Abstracts;
using Xunit;

namespace DataHub.WebApp.Tests
{
    /// <summary>
    /// The BookingHistory API of DataHub.WebApp, called through DataHub.Client as ZENVELIX.Erfassung.WebApp.V2 calls it.
    /// </summary>
    [Collection(WebAppCollection.Name)]
    public class BookingHistoryTests
    {
        private readonly WebAppFixture _Fixture;

        public BookingHistoryTests(WebAppFixture fixture)
        {
            _Fixture = fixture;
        }

        /// <summary>
        /// A new HttpClient per call, disposed once the call is done.
        /// </summary>
        private async Task<T> WithClient<T>(string authToken, Func<DataHubWebAppClient, Task<T>> call)
        {
            using var http = new HttpClient();
            return await call(new DataHubWebAppClient(_Fixture.WebApp.BaseUrl, http, authToken, false));
        }

        [Fact]
        public async Task SearchBookingHistory_ReturnsTheBookingsOfThePersonNewestFirst()
        {
            // "Gehen" is expected first, as the newer booking of P1.
            var bookings = await WithClient(WebAppFixture.Secret, c => c.GetBookingHistoryModelsAsync(_Fixture.MandantToken, DateTime.Now.AddDays(-7), personToken: "P1"));

            Assert.Equal(new[] { "Gehen", "Kommen" }, bookings.Select(b => b.AnzeigeName));
            Assert.All(bookings, b => Assert.Equal("P1", b.PersonToken));
        }

        [Fact]
        public async Task SearchBookingHistory_FiltersByIdentityAndTimeSpan()
        {
            var ofTerminal2 = await WithClient(WebAppFixture.Secret, c => c.GetBookingHistoryModelsAsync(_Fixture.MandantToken, DateTime.Now.AddDays(-7), identityToken: "Terminal.2"));
            // Within 15 minutes, exactly one booking each of P1 and P2 is expected. A second P1
            // booking would show up as a repeated P1.
            var lastQuarterHour = await WithClient(WebAppFixture.Secret, c => c.GetBookingHistoryModelsAsync(_Fixture.MandantToken, DateTime.Now.AddMinutes(-15)));

            Assert.Equal("P2", ofTerminal2.Single().PersonToken);
            Assert.Equal(new[] { "P1", "P2" }, lastQuarterHour.Select(b => b.PersonToken).OrderBy(p => p));
        }

        [Fact]
        public async Task GetLastBookings_ReturnsTheNewestBookingPerPerson()
        {
            using var http = new HttpClient();
            var client = new DataHubWebAppV2Client(_Fixture.WebApp.BaseUrl + "/", http, WebAppFixture.Secret, false);

            var bookings = await client.GetLastBookingsAsync(_Fixture.MandantToken, TimeSpan.FromHours(1), new List<string> { "P1", "P2" });

            Assert.Equal(new[] { "P1:Gehen", "P2:Kommen" }, bookings.Select(b => b.PersonToken + ":" + b.AnzeigeName).OrderBy(s => s));
        }

        [Fact]
        public async Task GetLastBookingsV2_ReturnsTheNewestBookingOfTheGivenPersonsWithinTheTimeSpan()
        {
            var ofP1 = await WithClient(WebAppFixture.Secret, c => c.GetLastBookingsV2Async(_Fixture.MandantToken, TimeSpan.FromHours(1), new List<string> { "P1" }));
            // Within 7 minutes, only P1 has a booking.
            var withinSevenMinutes = await WithClient(WebAppFixture.Secret, c => c.GetLastBookingsV2Async(_Fixture.MandantToken, TimeSpan.FromMinutes(7), new List<string> { "P1", "P2" }));

            Assert.Equal("Gehen", ofP1.Single().AnzeigeName);
            Assert.Equal("P1", withinSevenMinutes.Single().PersonToken);
        }

        [Fact]
        public async Task BookingHistory_WithAWrongAuthTokenIsUnauthorized()
        {
            // The client turns a 401 into DataHubApiException and carries the status code.
            var e = await Assert.ThrowsAsync<DataHubApiException>(() =>
                WithClient("not-the-secret", c => c.GetLastBookingsV2Async(_Fixture.MandantToken, TimeSpan.FromHours(1), new List<string> { "P1" })));

            Assert.Equal(HttpStatusCode.Unauthorized, e.StatusCode);
        }
    }
}
