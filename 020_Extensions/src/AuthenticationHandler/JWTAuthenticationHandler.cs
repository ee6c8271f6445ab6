/*
 * Authenticates each ASP.NET Core request by reading a JWT from the request headers and checking
 * it with the injected validate handler. It then turns the token's claims into an authentication
 * model and builds a claims principal for the scheme. A missing token, a failed validation or a
 * null model ends in a failed result with the message "Unauthorized". The mandant id is resolved
 * only for tokens whose principal type is not None.
 */
using RENBETIX.Extensions.Authentication.Abstracts.Enums;
using RENBETIX.Extensions.Authentication.Abstracts.Interfaces;
using RENBETIX.Extensions.Authentication.Extensions;
using Microsoft.AspNetCore.Authentication;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System;
using System.Text.Encodings.Web;
using System.Threading.Tasks;

namespace RENBETIX.Extensions.Authentication.AuthenticationHandler
{
    public class JWTAuthenticationHandler : Microsoft.AspNetCore.Authentication.AuthenticationHandler<AuthenticationSchemeOptions>
    {
        #region private
        private readonly IJWTTokenValidateHandler _jwtValidateHandler;
        private readonly IMandantResolveHandler _mandantResolveHandler;
        #endregion

        #region public
        public JWTAuthenticationHandler(
            IJWTTokenValidateHandler jwtValidateHandler,
            IMandantResolveHandler mandantResolveHandler,
            IOptionsMonitor<AuthenticationSchemeOptions> options,
            ILoggerFactory logger,
            UrlEncoder encoder,
            ISystemClock clock)
            : base(options, logger, encoder, clock)
        {
            _jwtValidateHandler = jwtValidateHandler ?? throw new ArgumentNullException(nameof(jwtValidateHandler));
            _mandantResolveHandler = mandantResolveHandler ?? throw new ArgumentNullException(nameof(mandantResolveHandler));
        }

        protected override Task<AuthenticateResult> HandleAuthenticateAsync()
        {
            // A header with a scheme other than Jwt or Bearer yields null here, so the request
            // fails below.
            var jwt = Request.Headers.GetJwt();
            if (string.IsNullOrWhiteSpace(jwt))
            {
                return Task.FromResult(AuthenticateResult.Fail("Unauthorized"));
            }

            var jwtValidationResult = _jwtValidateHandler.Validate(jwt);
            // Only Validated passes. With JWTTokenValidateHandler, Expired also covers a
            // still-valid token inside the refresh window before expiry, so such requests fail
            // here as well.
            if (jwtValidationResult.ValidationResult != JWTValidationResultEnum.Validated)
            {
                return Task.FromResult(AuthenticateResult.Fail("Unauthorized"));
            }

            // Returns null for tokens whose Version claim is below 4. A missing required claim
            // makes it throw instead of returning null, and that exception is not caught here.
            var authenticationModel = jwtValidationResult.ValidatedToken.GetAuthenticationModel();
            if (authenticationModel == null)
            {
                return Task.FromResult(AuthenticateResult.Fail("Unauthorized"));
            }

            var mandantId = Guid.Empty;
            if (authenticationModel.AuthPrincipalType != AuthPrincipalTypeEnum.None)
            {
                // A null from the resolver becomes Guid.Empty, the same value used for principal
                // type None.
                mandantId = _mandantResolveHandler.Resolve(authenticationModel.MandantToken) ?? Guid.Empty;
            }

            var principal = authenticationModel.GetClaimsPrincipal(jwt, mandantId);
            var ticket = new AuthenticationTicket(principal, Scheme.Name);

            return Task.FromResult(AuthenticateResult.Success(ticket));
        }
        #endregion
    }
}
