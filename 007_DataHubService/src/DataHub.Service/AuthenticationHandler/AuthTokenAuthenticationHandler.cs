using DataHub.Service.BusinessLayer.Interfaces;
using Microsoft.AspNetCore.Authentication;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System;
using System.Security.Claims;
using System.Text.Encodings.Web;
using System.Threading.Tasks;

namespace DataHub.Service.AuthenticationHandler
{
    public class AuthTokenAuthenticationHandler : AuthenticationHandler<AuthenticationSchemeOptions>
    {
        #region Private Felder

        public const string SchemeName = "AuthToken";
        public const string HeaderName = "authToken";

        private readonly IAuthenticationClientService _AuthClientService;

        #endregion Private Felder

        #region Public Konstruktoren

        public AuthTokenAuthenticationHandler(IAuthenticationClientService authClientService, IOptionsMonitor<AuthenticationSchemeOptions> options, ILoggerFactory logger, UrlEncoder encoder)
            : base(options, logger, encoder)
        {
            _AuthClientService = authClientService ?? throw new ArgumentNullException(nameof(authClientService));
        }

        #endregion Public Konstruktoren

        #region Protected Methoden

        protected override Task<AuthenticateResult> HandleAuthenticateAsync()
        {
            return Task.FromResult(AuthenticateAuthToken());
        }

        #endregion Protected Methoden

        #region Private Methoden

        private AuthenticateResult AuthenticateAuthToken()
        {
            var authToken = (string)Request.Headers[HeaderName];
            if (string.IsNullOrWhiteSpace(authToken))
            {
                return AuthenticateResult.Fail("Unauthorized");
            }

            try
            {
                if (!_AuthClientService.CheckAuthenticationTokenValid(authToken))
                {
                    return AuthenticateResult.Fail("Unauthorized");
                }
            }
            catch (InvalidOperationException ex)
            {
                return AuthenticateResult.Fail(ex);
            }

            var claimsIdentity = new ClaimsIdentity(SchemeName);
            claimsIdentity.AddClaim(new Claim("AuthToken", authToken));

            return AuthenticateResult.Success(new AuthenticationTicket(new ClaimsPrincipal(claimsIdentity), Scheme.Name));
        }

        #endregion Private Methoden
    }
}
