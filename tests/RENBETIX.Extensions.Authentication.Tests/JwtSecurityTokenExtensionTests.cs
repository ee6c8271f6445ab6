using System;
using RENBETIX.Extensions.Authentication.Abstracts.Enums;
using RENBETIX.Extensions.Authentication.Extensions;
using Xunit;

namespace RENBETIX.Extensions.Authentication.Tests
{
    public class JwtSecurityTokenExtensionTests
    {
        [Fact]
        public void GetAuthenticationModel_Version5_ReadsAllClaims()
        {
            // Type 1 maps to User.
            var model = TestTokens.Read(TestTokens.Claims(version: 5, type: 1)).GetAuthenticationModel();

            Assert.Equal(AuthPrincipalTypeEnum.User, model.AuthPrincipalType);
            Assert.Equal(("session-1", "auth-1", "key-1"), (model.AuthSessionToken, model.AuthToken, model.Key));
            // The expiry date is compared as a UTC date, because the model may hold it in local
            // time.
            Assert.Equal(("mandant-1", "M1", new DateTime(2030, 1, 31)), (model.MandantToken, model.MandantKurzname, model.MandantAblaufDatum.ToUniversalTime().Date));
            Assert.Equal(("identity-1", "max", "Script.MAT.System"), (model.IdentityToken, model.UserName, model.DeviceName));
            Assert.Equal(("Max", "Muster", "Max Muster", "max@example.org"), (model.FirstName, model.LastName, model.UserAnzeigename, model.EMail));
            Assert.True(model.IsSysAdmin);
            Assert.Equal(3, model.AuthenticationType);
        }

        [Theory]
        [InlineData(1, "max", null)]
        [InlineData(2, null, "max")]
        public void GetAuthenticationModel_Version4_TakesUserTokenAndUserNameByType(int type, string userName, string deviceName)
        {
            var model = TestTokens.Read(TestTokens.Claims(version: 4, type: type)).GetAuthenticationModel();

            Assert.Equal("user-token-1", model.IdentityToken);
            Assert.Equal(userName, model.UserName);
            Assert.Equal(deviceName, model.DeviceName);
        }

        [Fact]
        public void GetAuthenticationModel_OldVersionOrMissingClaim()
        {
            // Versions below 4 yield no model, but a missing required claim throws a plain
            // Exception.
            Assert.Null(TestTokens.Read(TestTokens.Claims(version: 3)).GetAuthenticationModel());

            var claims = TestTokens.Claims();
            claims.Remove("MandantToken");
            Assert.Throws<Exception>(() => TestTokens.Read(claims).GetAuthenticationModel());
        }

        /// <summary>
        /// Only "4" and "5" pass. A non-numeric or missing Version gives false rather than
        /// throwing.
        /// </summary>
        [Theory]
        [InlineData("5", true)]
        [InlineData("4", true)]
        [InlineData("3", false)]
        [InlineData("x", false)]
        [InlineData(null, false)]
        public void CheckJWTVersion(string version, bool expected)
        {
            var claims = TestTokens.Claims();
            if (version == null) claims.Remove("Version"); else claims["Version"] = version;

            Assert.Equal(expected, TestTokens.Read(claims).CheckJWTVersion());
        }
    }
}
