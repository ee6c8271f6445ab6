using Microsoft.AspNetCore.Authentication;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using RENBETIX.Extensions.Authentication.Abstracts.Enums;
using RENBETIX.Extensions.Authentication.Abstracts.Interfaces;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using RENBETIX.Extensions.Authentication.Extensions;
using System.Security.Claims;
using System.Text.Encodings.Web;

namespace ZENVELIX.Erfassung.WebApp.V2.Handler
{
    public class JwtAuthenticationHandler : AuthenticationHandler<AuthenticationSchemeOptions>
    {
        #region Constructor

        public JwtAuthenticationHandler(IOptionsMonitor<AuthenticationSchemeOptions> options, ILoggerFactory logger, UrlEncoder encoder, ISystemClock clock,
            IJWTTokenValidateHandler jwtValidateHandler)
           : base(options, logger, encoder, clock)
        {
            _JwtValidateHandler = jwtValidateHandler ?? throw new ArgumentNullException(nameof(jwtValidateHandler));
        }

        #endregion Constructor

        #region Protected methods

        protected override Task<AuthenticateResult> HandleAuthenticateAsync()
        {
            string jwt = Request.Headers.GetJwt();
            if (string.IsNullOrWhiteSpace(jwt))
            {
                return (Task.FromResult(AuthenticateResult.Fail("Unauthorized")));
            }

            JWTValidationResult validationResult = _JwtValidateHandler.Validate(jwt);
            if (validationResult.ValidationResult != JWTValidationResultEnum.Valid)
            {
                return (Task.FromResult(AuthenticateResult.Fail("Unauthorized")));
            }

            AuthenticationModel authenticationModel = validationResult.ValidatedToken.GetAuthenticationModel();

            var identity = new ClaimsIdentity(this.Scheme.Name);

            identity.AddClaim(new Claim("DataHubConfiguration", ((int)BusinessLayer.Interfaces.Enums.DataHubConfigurationEnum.IDM).ToString()));
            identity.AddClaim(new Claim("JWTToken", jwt));
            identity.AddClaim(new Claim("MandantToken", authenticationModel.MandantToken));
            identity.AddClaim(new Claim("UserName", authenticationModel.UserName));

            var principal = new ClaimsPrincipal(identity);
            var ticket = new AuthenticationTicket(principal, this.Scheme.Name);

            return (Task.FromResult(AuthenticateResult.Success(ticket)));
        }

        #endregion Protected methods

        #region Member variables

        private readonly IJWTTokenValidateHandler _JwtValidateHandler;

        #endregion Member variables
    }
}
