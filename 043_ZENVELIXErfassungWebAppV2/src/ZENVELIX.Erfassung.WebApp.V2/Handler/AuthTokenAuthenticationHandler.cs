/*
 * An ASP.NET Core authentication handler that accepts a request only when its Authorization header
 * carries a bearer token equal to the configured data hub auth token. On a match it builds a
 * principal whose claims hold the Direct data hub mode, that same token and the configured mandant
 * token. ClaimsPrincipalExtension later reads those claims. Both configured values are read once
 * in the constructor. A missing header, a header without the bearer prefix, a blank token and a
 * wrong token all fail with the same "Unauthorized" message.
 */
using Microsoft.AspNetCore.Authentication;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System.Security.Claims;
using System.Text.Encodings.Web;
using ZENVELIX.Erfassung.WebApp.V2.Settings;

namespace ZENVELIX.Erfassung.WebApp.V2.Handler
{
    public class AuthTokenAuthenticationHandler : AuthenticationHandler<AuthenticationSchemeOptions>
    {
        #region Constructor

        public AuthTokenAuthenticationHandler(IOptionsMonitor<AuthenticationSchemeOptions> options, ILoggerFactory logger, UrlEncoder encoder, ISystemClock clock,
            IOptions<DataHubSettingsConfigModel> dataHubSettings)
           : base(options, logger, encoder, clock)
        {
            _AuthSecret = dataHubSettings.Value.AuthToken;
            _MandantToken = dataHubSettings.Value.MandantToken;
        }

        #endregion Constructor

        #region Protected methods

        protected override Task<AuthenticateResult> HandleAuthenticateAsync()
        {
            var authorizationHeader = Request.Headers["Authorization"];

            var token = GetAuthToken(authorizationHeader);

            if (string.IsNullOrWhiteSpace(token))
            {
                return (Task.FromResult(AuthenticateResult.Fail("Unauthorized")));
            }

            // An exact, case-sensitive string comparison against the value read at construction,
            // so a later change to the configuration is not picked up.
            if (token != _AuthSecret)
            {
                return (Task.FromResult(AuthenticateResult.Fail("Unauthorized")));
            }

            // The identity's authentication type is the scheme name. That value is what
            // GetAuthUserModel uses to choose the data hub mode.
            var identity = new ClaimsIdentity(this.Scheme.Name);

            identity.AddClaim(new Claim("DataHubConfiguration", ((int)BusinessLayer.Interfaces.Enums.DataHubConfigurationEnum.Direct).ToString()));
            identity.AddClaim(new Claim("AuthToken", _AuthSecret));
            identity.AddClaim(new Claim("MandantToken", _MandantToken));

            var principal = new ClaimsPrincipal(identity);
            var ticket = new AuthenticationTicket(principal, this.Scheme.Name);

            return (Task.FromResult(AuthenticateResult.Success(ticket)));
        }

        #endregion Protected methods

        #region Private methods

        /// <summary>
        /// The prefix is matched case-insensitively and without requiring a space after it. The
        /// rest is then trimmed, so "bearer   abc " gives "abc". A header of just "Bearer" gives an
        /// empty string, which HandleAuthenticateAsync then rejects.
        /// </summary>
        private string GetAuthToken(string authorizationHeaderValue)
        {
            if (string.IsNullOrEmpty(authorizationHeaderValue))
            {
                return (null);
            }

            string headerValuePrefix = "Bearer";
            if (!authorizationHeaderValue.StartsWith(headerValuePrefix, StringComparison.OrdinalIgnoreCase))
            {
                return (null);
            }

            string token = authorizationHeaderValue.Substring(headerValuePrefix.Length).Trim();
            return (token);
        }

        #endregion Private methods

        #region Member variables

        private readonly string _AuthSecret;

        private readonly string _MandantToken;

        #endregion Member variables
    }
}
