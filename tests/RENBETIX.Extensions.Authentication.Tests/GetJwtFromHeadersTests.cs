using System.Net.Http;
using Microsoft.AspNetCore.Http;
using RENBETIX.Extensions.Authentication.Extensions;
using Xunit;

namespace RENBETIX.Extensions.Authentication.Tests
{
    public class GetJwtFromHeadersTests
    {
        /// <summary>
        /// Jwt and Bearer schemes and a bare jwt header yield the token. Basic credentials and an
        /// authToken header yield null.
        /// </summary>
        [Theory]
        [InlineData("Authorization", "Jwt eyJ.a.b", "eyJ.a.b")]
        [InlineData("Authorization", "Bearer eyJ.a.b", "eyJ.a.b")]
        [InlineData("Authorization", "Basic dXNlcjpwdw==", null)]
        [InlineData("jwt", "eyJ.a.b", "eyJ.a.b")]
        [InlineData("authToken", "secret", null)]
        public void GetJwt_FromWebApiAndAspNetCoreHeaders(string header, string value, string expected)
        {
            var request = new HttpRequestMessage();
            request.Headers.TryAddWithoutValidation(header, value);
            var headers = new HeaderDictionary { [header] = value };

            Assert.Equal(expected, request.Headers.GetJwt());
            Assert.Equal(expected, headers.GetJwt());
        }
    }
}
