using System;
using System.Net.Http;
using DataHub.Client;
using DataHub.Service.NSwag;
using Xunit;

namespace DataHub.WebApp.Tests
{
    /// <summary>
    /// The answers of DataHub.Service that DataHub.Client turns into results its callers branch on.
    /// </summary>
    [Collection(WebAppCollection.Name)]
    public class DataHubClientTests
    {
        private readonly WebAppFixture _Fixture;

        public DataHubClientTests(WebAppFixture fixture)
        {
            _Fixture = fixture;
        }

        [Fact]
        public void GetEventById_OfAnUnknownIdIsNull()
        {
            using var http = new HttpClient();
            var client = new DataHubV2Client(new Uri(_Fixture.Service.BaseUrl), http, WebAppFixture.Secret, false);

            // An unknown id gives null, not an exception.
            Assert.Null(client.GetEventById(Guid.NewGuid()));
        }

        [Fact]
        public void Calls_WithAWrongSecretThrowApiExceptionWithTheStatusCode()
        {
            using var http = new HttpClient();
            var client = new DataHubV2Client(new Uri(_Fixture.Service.BaseUrl), http, "not-the-secret", false);

            // A 401 from the service surfaces as ApiException with StatusCode 401.
            var e = Assert.Throws<ApiException>(() => client.GetStatistik(_Fixture.MandantToken, DateTimeOffset.UtcNow.AddHours(-1), DateTimeOffset.UtcNow));

            Assert.Equal(401, e.StatusCode);
        }
    }
}
