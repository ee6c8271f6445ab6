using System;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.IdentityModel.Tokens;
using RENBETIX.Extensions.Authentication.Abstracts.Enums;
using RENBETIX.Extensions.Authentication.Extensions;
using RENBETIX.Extensions.Authentication.Handlers;
using Xunit;

namespace RENBETIX.Extensions.Authentication.Tests
{
    public class JWTTokenValidateHandlerTests
    {
        private readonly TestTokens _Tokens = new TestTokens();

        /// <summary>
        /// _Tokens supplies the signing key, so only tokens created by this instance validate.
        /// </summary>
        private JWTTokenValidateHandler CreateHandler() => new JWTTokenValidateHandler(NullLogger.Instance, _Tokens);

        [Fact]
        public void Validate_TokenValidLongerThanAnHour_IsValid()
        {
            var result = CreateHandler().Validate(_Tokens.Create(DateTime.UtcNow.AddHours(2)));

            Assert.Equal(JWTValidationResultEnum.Valid, result.ValidationResult);
            Assert.Equal("mandant-1", result.ValidatedToken.GetClaimFromJWT("MandantToken"));
        }

        [Theory]
        [InlineData(30, false)]          // expires within the hour: refresh required
        [InlineData(-60 * 24 * 2, false)] // expired two days ago
        [InlineData(-60 * 24 * 30, true)] // expired more than 29 days ago: log out
        public void Validate_TokenExpiringOrExpired_IsExpired(int expiresInMinutes, bool autoLogoutRequired)
        {
            var result = CreateHandler().Validate(_Tokens.Create(DateTime.UtcNow.AddMinutes(expiresInMinutes)));

            Assert.Equal(JWTValidationResultEnum.Expired, result.ValidationResult);
            Assert.Equal(autoLogoutRequired, result.AutoLogoutRequired);
        }

        /// <summary>
        /// Text appended after the token, as it can appear in captured header values, must be cut
        /// off by the handler.
        /// </summary>
        [Theory]
        [InlineData("{0}CORRELATION_ID: 4711")]
        [InlineData("{0}***")]
        [InlineData("{0}HTTPS: on")]
        public void Validate_JwtWithHeaderFragments_UsesTheJwtPart(string format)
        {
            var result = CreateHandler().Validate(string.Format(format, _Tokens.Create(DateTime.UtcNow.AddHours(2))));

            Assert.Equal(JWTValidationResultEnum.Valid, result.ValidationResult);
        }

        [Fact]
        public void Validate_ForeignSignatureTamperedOrMalformed_IsInvalid()
        {
            var handler = CreateHandler();
            var jwt = _Tokens.Create(DateTime.UtcNow.AddHours(2));
            var parts = jwt.Split('.');
            var tampered = parts[0] + "." + Base64UrlEncoder.Encode(Base64UrlEncoder.Decode(parts[1]).Replace("mandant-1", "mandant-2")) + "." + parts[2];

            // A new TestTokens has its own RSA key, so the handler rejects its signature.
            Assert.Equal(JWTValidationResultEnum.Invalid, handler.Validate(new TestTokens().Create(DateTime.UtcNow.AddHours(2))).ValidationResult);
            Assert.Equal(JWTValidationResultEnum.Invalid, handler.Validate(tampered).ValidationResult);
            Assert.Equal(JWTValidationResultEnum.Invalid, handler.Validate("no.jwt.here").ValidationResult);
            // Whitespace-only input throws instead of returning Invalid.
            Assert.Throws<ArgumentNullException>(() => handler.Validate(" "));
        }
    }
}
