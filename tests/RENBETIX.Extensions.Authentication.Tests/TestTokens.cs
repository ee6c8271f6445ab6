using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Security.Cryptography;
using Microsoft.IdentityModel.Tokens;
using RENBETIX.Extensions.Authentication.Abstracts.Interfaces;

namespace RENBETIX.Extensions.Authentication.Tests
{
    /// <summary>RS256 tokens signed with a key of the test; the key's public part is what the Authentication service would hand out.</summary>
    internal sealed class TestTokens : IPublicSigningKeyGetHandler
    {
        /// <summary>
        /// One key per instance, so a handler given another instance rejects these tokens.
        /// </summary>
        private readonly RSA _Rsa = RSA.Create(2048);

        /// <summary>
        /// false exports only the public part.
        /// </summary>
        public string GetSigningKey() => _Rsa.ToXmlString(false);

        /// <summary>
        /// Returns a new dictionary on every call, so tests may remove or change entries freely.
        /// </summary>
        public static Dictionary<string, string> Claims(int version = 5, int type = 0) => new Dictionary<string, string>
        {
            ["Version"] = version.ToString(), ["Type"] = type.ToString(), ["AuthSessionToken"] = "session-1", ["AuthToken"] = "auth-1",
            ["Key"] = "key-1", ["MandantToken"] = "mandant-1", ["MandantKurzname"] = "M1", ["ProviderType"] = "Local",
            ["LastName"] = "Muster", ["FirstName"] = "Max", ["EMail"] = "max@example.org", ["UserAnzeigeName"] = "Max Muster",
            ["IsSysAdmin"] = "True", ["AuthenticationType"] = "3", ["MandantAblaufDatum"] = "2030-01-31T00:00:00Z",
            ["IdentityToken"] = "identity-1", ["DeviceName"] = "Script.MAT.System", ["UserName"] = "max", ["UserToken"] = "user-token-1"
        };

        public string Create(DateTime expiresUtc, IDictionary<string, string> claims = null)
        {
            var token = new JwtSecurityToken(
                claims: ToClaims(claims ?? Claims()),
                notBefore: expiresUtc.AddHours(-3),
                expires: expiresUtc,
                signingCredentials: new SigningCredentials(new RsaSecurityKey(_Rsa), SecurityAlgorithms.RsaSha256));
            return new JwtSecurityTokenHandler().WriteToken(token);
        }

        public static JwtSecurityToken Read(IDictionary<string, string> claims)
            => new JwtSecurityToken(claims: ToClaims(claims), expires: DateTime.UtcNow.AddHours(2));

        private static IEnumerable<Claim> ToClaims(IDictionary<string, string> claims)
        {
            foreach (var claim in claims) yield return new Claim(claim.Key, claim.Value);
        }
    }
}
