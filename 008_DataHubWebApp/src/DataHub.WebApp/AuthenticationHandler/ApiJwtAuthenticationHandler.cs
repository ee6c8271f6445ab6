/*
 * Authenticates API requests that carry a JWT. The GetJwt extension reads the token from the
 * request headers, and the injected validate handler checks it. Only a Valid result yields a
 * principal, whose identity has authentication type "Jwt" and a "JWTToken" claim holding the raw
 * token. A blank or invalid token returns Fail, which leads to the challenge. The challenge
 * disables status-code pages for the request, so the default 401 is sent without a rendered page.
 */
using RENBETIX.Extensions.Authentication.Abstracts.Interfaces;
using RENBETIX.Extensions.Authentication.Extensions;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Diagnostics;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Security.Claims;
using System.Text.Encodings.Web;
using System.Threading.Tasks;

namespace DataHub.WebApp.AuthenticationHandler
{
	public class ApiJwtAuthenticationHandler : AuthenticationHandler<AuthenticationSchemeOptions>
	{
		#region Private Felder

		/// <summary>
		/// Supplies the validation verdict; this handler never inspects the token itself.
		/// </summary>
		private readonly IJWTTokenValidateHandler _JwtValidateHandler;

		#endregion Private Felder

		#region Public Konstruktoren

		public ApiJwtAuthenticationHandler(IJWTTokenValidateHandler jwtValidateHandler, IOptionsMonitor<AuthenticationSchemeOptions> options, ILoggerFactory logger, UrlEncoder encoder, ISystemClock clock)
			: base(options, logger, encoder, clock)
		{
			_JwtValidateHandler = jwtValidateHandler ?? throw new ArgumentNullException(nameof(jwtValidateHandler));
		}

		#endregion Public Konstruktoren

		#region Protected Methoden

		protected override Task HandleChallengeAsync(AuthenticationProperties properties)
		{
			// Null when status-code pages middleware is not in the pipeline, hence the check.
			IStatusCodePagesFeature statusCodePagesFeature = Context.Features.Get<IStatusCodePagesFeature>();
			if (statusCodePagesFeature != null)
			{
				statusCodePagesFeature.Enabled = false;
			}

			return base.HandleChallengeAsync(properties);
		}

		protected override async Task<AuthenticateResult> HandleAuthenticateAsync()
		{
			return AuthenticateJwt();
		}

		#endregion Protected Methoden

		#region Private Methoden

		private AuthenticateResult AuthenticateJwt()
		{
			string jwt = Request.Headers.GetJwt();
			if (string.IsNullOrWhiteSpace(jwt))
			{
				return AuthenticateResult.Fail("Unauthorized");
			}

			var validationResult = _JwtValidateHandler.Validate(jwt);
			// Every result other than Valid is treated alike, and the specific reason is not
			// reported to the caller.
			if (validationResult.ValidationResult != RENBETIX.Extensions.Authentication.Abstracts.Enums.JWTValidationResultEnum.Valid)
			{
				return AuthenticateResult.Fail("Unauthorized");
			}

			// DataHubClientService and IdentityManagementClientService forward this claim value as
			// their bearer credential, so it must stay the unmodified token string. The "Jwt"
			// authentication type is what makes DataHubClientService choose this claim.
			var claimsIdentity = new ClaimsIdentity("Jwt");
			claimsIdentity.AddClaim(new Claim("JWTToken", jwt));

			var claimsPrincipal = new ClaimsPrincipal(claimsIdentity);

			return AuthenticateResult.Success(new AuthenticationTicket(claimsPrincipal, Scheme.Name));
		}

		#endregion Private Methoden
	}
}
