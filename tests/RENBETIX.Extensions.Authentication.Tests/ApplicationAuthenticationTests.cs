using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using Authentication.Client.Extensions;
using Backend.Tests;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.IdentityModel.Tokens;
using RENBETIX.Extensions.Authentication.Abstracts.Enums;
using RENBETIX.Extensions.Authentication.Abstracts.Interfaces;
using RENBETIX.Extensions.Authentication.Extensions;
using Xunit;

namespace RENBETIX.Extensions.Authentication.Tests
{
    /// <summary>A program's registration of application authentication and JWT validation against the stand-in Authentication service.</summary>
    public class ApplicationAuthenticationTests
    {
        private const string AppKey = "Tests.AppKey";
        private const string AppName = "Tests.App";
        private const string MandantToken = "Tests.Mandant";

        /// <summary>
        /// The application at index 0 is the one the program logs in as with AppKey and AppName,
        /// and its JWTs carry MandantToken.
        /// </summary>
        private static ProgramProcess StartIdentityServices(int tokenLifetimeMinutes, int port = 0) =>
            new ProgramProcess(ProgramProcess.Program("stubs/IdentityServices", "IdentityServices"), new Dictionary<string, string>
            {
                ["TokenLifetimeMinutes"] = tokenLifetimeMinutes.ToString(),
                ["Applications__0__AppKey"] = AppKey,
                ["Applications__0__AppName"] = AppName,
                ["Applications__0__MandantToken"] = MandantToken
            }, port);

        private static ServiceProvider CreateProgramServices(Uri authenticationServiceUrl)
        {
            var services = new ServiceCollection();
            services.AddLogging();
            // JWTTokenValidateHandler takes a plain ILogger, which AddLogging alone does not
            // register.
            services.AddSingleton<ILogger>(sp => sp.GetRequiredService<ILoggerFactory>().CreateLogger("RENBETIX"));
            services.AddRENBETIXAuthenticationClient((serviceProvider, model) => model.AuthenticationServiceUrl = authenticationServiceUrl);
            services.AddRENBETIXAuthentication();
            services.AddRENBETIXApplicationAuthentication(options =>
            {
                options.AppKey = AppKey;
                options.AppName = AppName;
            });
            // With ValidateOnBuild, a registration that cannot be constructed fails here rather
            // than at its first resolve.
            return services.BuildServiceProvider(new ServiceProviderOptions { ValidateScopes = true, ValidateOnBuild = true });
        }

        [Fact]
        public void GetCachedJwt_ApplicationJwtOfTheService_IsValidTamperedIsInvalid()
        {
            // A lifetime of 480 minutes keeps the JWT valid for the whole test.
            using var server = StartIdentityServices(480);
            using var provider = CreateProgramServices(new Uri(server.BaseUrl + "/"));
            var cachedJwtHandler = provider.GetRequiredService<IApplicationAuthenticationGetCachedJwtHandler>();
            var validateHandler = provider.GetRequiredService<IJWTTokenValidateHandler>();

            var jwt = cachedJwtHandler.GetCachedJwt();
            var result = validateHandler.Validate(jwt);

            Assert.Equal(JWTValidationResultEnum.Valid, result.ValidationResult);
            var model = result.ValidatedToken.GetAuthenticationModel();
            Assert.Equal(AuthPrincipalTypeEnum.Application, model.AuthPrincipalType);
            Assert.Equal(MandantToken, model.MandantToken);
            // The second call returns the same string, so the JWT was cached and not fetched
            // again.
            Assert.Equal(jwt, cachedJwtHandler.GetCachedJwt());

            var parts = jwt.Split('.');
            // Only the payload is changed; the header and signature are kept, so validation must
            // fail on the signature.
            var payload = Base64UrlEncoder.Decode(parts[1]).Replace(MandantToken, "Other.Mandant");
            Assert.Equal(JWTValidationResultEnum.Invalid, validateHandler.Validate(parts[0] + "." + Base64UrlEncoder.Encode(payload) + "." + parts[2]).ValidationResult);
        }

        [Fact]
        public void GetCachedJwt_ExpiredJwtOfTheService_IsExpiredAndRefreshed()
        {
            // A lifetime of -120 minutes issues JWTs that expired two hours ago. That is far short
            // of the 29 days after which auto logout is required.
            using var server = StartIdentityServices(-120);
            using var provider = CreateProgramServices(new Uri(server.BaseUrl + "/"));
            var cachedJwtHandler = provider.GetRequiredService<IApplicationAuthenticationGetCachedJwtHandler>();
            var validateHandler = provider.GetRequiredService<IJWTTokenValidateHandler>();

            var jwt = cachedJwtHandler.GetCachedJwt();
            var result = validateHandler.Validate(jwt);

            Assert.Equal(JWTValidationResultEnum.Expired, result.ValidationResult);
            Assert.False(result.AutoLogoutRequired);

            // JWT times count whole seconds. Waiting over a second keeps a refreshed token from
            // matching the first by chance.
            System.Threading.Thread.Sleep(1100);
            var refreshed = cachedJwtHandler.GetCachedJwt();
            Assert.NotEqual(jwt, refreshed);
            // A refresh keeps the AuthSessionToken, so the session was renewed rather than started
            // anew.
            var session = new JwtSecurityTokenHandler().ReadJwtToken(jwt).GetClaimFromJWT("AuthSessionToken");
            Assert.Equal(session, new JwtSecurityTokenHandler().ReadJwtToken(refreshed).GetClaimFromJWT("AuthSessionToken"));
        }

        [Fact]
        public void GetCachedJwt_RefreshRefusedAfterTheServiceRestarted_LogsInWithTheCredentialsAgain()
        {
            // A fixed port, so both server instances listen at the URL the provider was built
            // with.
            var port = ProgramProcess.FreePort();
            using var provider = CreateProgramServices(new Uri($"http://127.0.0.1:{port}/"));
            var cachedJwtHandler = provider.GetRequiredService<IApplicationAuthenticationGetCachedJwtHandler>();
            string jwt;
            using (StartIdentityServices(480, port))
            {
                jwt = cachedJwtHandler.GetCachedJwt();
            }

            // The restarted server refuses to refresh the cached JWT, so the handler must log in
            // again with AppKey and AppName, which yields a different JWT.
            using (StartIdentityServices(480, port))
            {
                Assert.NotEqual(jwt, cachedJwtHandler.GetCachedJwt());
            }
        }
    }
}
