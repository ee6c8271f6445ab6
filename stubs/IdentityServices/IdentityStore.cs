// Stands in for the maker's Authentication and IdentityManagement services: principals, MATs, transfer tokens and the RS256 JWTs.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.IO;
using System.Linq;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Text.Json;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Hosting;
using Microsoft.IdentityModel.Tokens;

namespace IdentityServices
{
    public class IdentityStore
    {
        public const int TypeApplication = 0;
        public const int TypeUser = 1;
        public const int TypeMat = 2;

        private const int _AutoLogoutDays = 29;

        #region Private Felder

        private readonly RSA _Rsa = RSA.Create(2048);
        private readonly SigningCredentials _SigningCredentials;
        private readonly int _TokenLifetimeMinutes;
        private readonly ConcurrentDictionary<string, IdentitySettings> _TransferTokens = new ConcurrentDictionary<string, IdentitySettings>();

        #endregion Private Felder

        #region Konstruktor

        public IdentityStore(IConfiguration configuration, IHostEnvironment environment)
        {
            _SigningCredentials = new SigningCredentials(new RsaSecurityKey(_Rsa), SecurityAlgorithms.RsaSha256);
            _TokenLifetimeMinutes = configuration.GetValue("TokenLifetimeMinutes", 480);
            AuthCookieValidityMinutes = configuration.GetValue("AuthCookieValidityMinutes", 480);

            Applications = Load(configuration, "Applications");
            Users = Load(configuration, "Users");
            foreach (var mat in Load(configuration, "Mats"))
                Mats[mat.MatToken] = mat;

            Services = configuration.GetSection("Services").Get<List<ServiceSettings>>() ?? new List<ServiceSettings>();

            var dataFile = configuration["DataFile"];
            if (!string.IsNullOrWhiteSpace(dataFile))
            {
                var path = Path.Combine(environment.ContentRootPath, dataFile);
                Data = JsonSerializer.Deserialize<IdentityData>(File.ReadAllText(path), new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
            }
        }

        #endregion Konstruktor

        #region Public Properties

        public List<IdentitySettings> Applications { get; }
        public List<IdentitySettings> Users { get; }
        public ConcurrentDictionary<string, IdentitySettings> Mats { get; } = new ConcurrentDictionary<string, IdentitySettings>(StringComparer.OrdinalIgnoreCase);
        public List<ServiceSettings> Services { get; }
        public IdentityData Data { get; } = new IdentityData();
        public int AuthCookieValidityMinutes { get; }
        public string PublicKeyXml => _Rsa.ToXmlString(false);

        #endregion Public Properties

        #region Public Methoden

        public int GetPrincipalType(IdentitySettings identity)
            => Users.Contains(identity) ? TypeUser : Mats.Values.Contains(identity) ? TypeMat : TypeApplication;

        public IdentitySettings FindByAuthToken(string authToken)
        {
            if (string.IsNullOrWhiteSpace(authToken))
                return null;

            return Users.Concat(Applications).Concat(Mats.Values).FirstOrDefault(i => i.AuthToken == authToken);
        }

        public IdentitySettings AddMat(IdentitySettings mat)
        {
            mat.AuthToken = Guid.NewGuid().ToString();
            return Mats.TryAdd(mat.MatToken, mat) ? mat : null;
        }

        public string CreateJwt(IdentitySettings identity, string authSessionToken = null)
        {
            var type = GetPrincipalType(identity);
            var claims = new List<Claim>
            {
                new Claim("Version", "5"),
                new Claim("Type", type.ToString()),
                new Claim("AuthSessionToken", authSessionToken ?? Guid.NewGuid().ToString()),
                new Claim("AuthToken", identity.AuthToken),
                new Claim("Key", type == TypeUser ? identity.UserName : type == TypeMat ? identity.MatToken : identity.AppName),
                new Claim("MandantToken", identity.MandantToken ?? ""),
                new Claim("MandantKurzname", identity.MandantKurzname ?? ""),
                new Claim("ProviderType", ""),
                new Claim("LastName", identity.LastName ?? ""),
                new Claim("FirstName", identity.FirstName ?? ""),
                new Claim("EMail", identity.EMail ?? ""),
                new Claim("UserAnzeigeName", type == TypeUser ? $"{identity.FirstName} {identity.LastName}".Trim() : type == TypeMat ? GetDeviceName(identity) : identity.AppName),
                new Claim("IsSysAdmin", identity.IsSysAdmin.ToString()),
                new Claim("AuthenticationType", "0"),
                new Claim("MandantAblaufDatum", ""),
                new Claim("IdentityToken", identity.IdentityToken),
                new Claim("DeviceName", type == TypeMat ? GetDeviceName(identity) : ""),
                new Claim("UserName", type == TypeUser ? identity.UserName : type == TypeApplication ? identity.AppName : "")
            };

            var now = DateTime.UtcNow;
            var expires = now.AddMinutes(_TokenLifetimeMinutes);
            var notBefore = (expires < now ? expires : now).AddMinutes(-1);
            var token = new JwtSecurityToken(null, null, claims, notBefore, expires, _SigningCredentials);
            return new JwtSecurityTokenHandler().WriteToken(token);
        }

        /// <summary>JWT signed with this key; with <paramref name="validateLifetime"/> false an expired one is taken up to 29 days after its end</summary>
        public JwtSecurityToken ReadJwt(string jwt, bool validateLifetime)
        {
            if (string.IsNullOrWhiteSpace(jwt))
                return null;

            var parameters = new TokenValidationParameters
            {
                ValidateAudience = false,
                ValidateIssuer = false,
                ValidateLifetime = validateLifetime,
                RequireExpirationTime = true,
                RequireSignedTokens = true,
                IssuerSigningKey = new RsaSecurityKey(_Rsa.ExportParameters(false))
            };
            try
            {
                new JwtSecurityTokenHandler { MapInboundClaims = false }.ValidateToken(jwt, parameters, out var validatedToken);
                var token = (JwtSecurityToken)validatedToken;
                if (!validateLifetime && token.ValidTo.AddDays(_AutoLogoutDays) < DateTime.UtcNow)
                    return null;
                return token;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>Principal of the headers Authorization (Jwt|Bearer &lt;jwt&gt;) or authToken</summary>
        public IdentitySettings GetCaller(HttpRequest request)
        {
            var authorization = request.Headers.Authorization.ToString();
            var separator = authorization.IndexOf(' ');
            if (separator > 0)
            {
                var token = ReadJwt(authorization.Substring(separator + 1).Trim(), true);
                return token == null ? null : FindByAuthToken(token.Claims.First(c => c.Type == "AuthToken").Value);
            }

            return FindByAuthToken(request.Headers["authToken"].ToString());
        }

        public string CreateTransferToken(IdentitySettings identity)
        {
            var transferToken = Guid.NewGuid().ToString("N");
            _TransferTokens[transferToken] = identity;
            return transferToken;
        }

        public IdentitySettings RedeemTransferToken(string transferToken)
            => transferToken != null && _TransferTokens.TryRemove(transferToken, out var identity) ? identity : null;

        #endregion Public Methoden

        #region Private Methoden

        private static string GetDeviceName(IdentitySettings mat)
            => mat.DeviceName ?? mat.Description ?? mat.MatToken;

        private static List<IdentitySettings> Load(IConfiguration configuration, string section)
        {
            var identities = configuration.GetSection(section).Get<List<IdentitySettings>>() ?? new List<IdentitySettings>();
            foreach (var identity in identities)
            {
                identity.AuthToken ??= Guid.NewGuid().ToString();
                identity.IdentityToken ??= Guid.NewGuid().ToString();
            }
            return identities;
        }

        #endregion Private Methoden
    }
}
