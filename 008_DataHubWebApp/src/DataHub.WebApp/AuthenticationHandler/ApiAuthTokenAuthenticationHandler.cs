/*
 * Authenticates API requests by comparing an "authToken" request header with the AuthToken
 * configured in DataHubSettings. On a match it issues a principal whose identity has
 * authentication type "AuthToken" and carries the token as a claim. A missing or differing header
 * returns Fail rather than NoResult, and the challenge then runs. The challenge turns off
 * status-code pages for the request before the default challenge, so the caller gets a bare status
 * response.
 */
using DataHub.WebApp.Settings;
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
	public class ApiAuthTokenAuthenticationHandler : AuthenticationHandler<AuthenticationSchemeOptions>
	{
		#region Private Felder

		/// <summary>
		/// Holds the configured AuthToken that every request header is compared against.
		/// </summary>
		private readonly IOptions<DataHubSettings> _DataHubSettings;

		#endregion Private Felder

		#region Public Konstruktoren

		public ApiAuthTokenAuthenticationHandler(IOptions<DataHubSettings> dataHubSettings, IOptionsMonitor<AuthenticationSchemeOptions> options, ILoggerFactory logger, UrlEncoder encoder, ISystemClock clock)
			: base(options, logger, encoder, clock)
		{
			_DataHubSettings = dataHubSettings ?? throw new ArgumentNullException(nameof(dataHubSettings));
		}

		#endregion Public Konstruktoren

		#region Protected Methoden

		protected override Task HandleChallengeAsync(AuthenticationProperties properties)
		{
			// The feature is null when no status-code pages middleware is registered; otherwise
			// disabling it stops that middleware from replacing the 401 with a rendered page.
			IStatusCodePagesFeature statusCodePagesFeature = Context.Features.Get<IStatusCodePagesFeature>();
			if (statusCodePagesFeature != null)
			{
				statusCodePagesFeature.Enabled = false;
			}

			return base.HandleChallengeAsync(properties);
		}

		protected override async Task<AuthenticateResult> HandleAuthenticateAsync()
		{
			return AuthenticateAuthToken();
		}

		#endregion Protected Methoden

		#region Private Methoden

		private AuthenticateResult AuthenticateAuthToken()
		{
			// Header lookup ignores case; an absent header converts to null, and repeated headers
			// are joined with commas into one string.
			var authToken = (string)Request.Headers["authToken"];
			if (string.IsNullOrWhiteSpace(authToken))
			{
				return AuthenticateResult.Fail("Unauthorized");
			}

			// Exact, case-sensitive comparison; if AuthToken is null in settings, every non-blank
			// header fails here.
			if (authToken != _DataHubSettings.Value.AuthToken)
			{
				return AuthenticateResult.Fail("Unauthorized");
			}

			// DataHubClientService checks this authentication type: any type other than "Jwt"
			// makes it forward the "AuthToken" claim downstream.
			var claimsIdentity = new ClaimsIdentity("AuthToken");
			claimsIdentity.AddClaim(new Claim("AuthToken", authToken));

			var claimsPrincipal = new ClaimsPrincipal(claimsIdentity);

			return AuthenticateResult.Success(new AuthenticationTicket(claimsPrincipal, Scheme.Name));
		}

		#endregion Private Methoden
	}
}
