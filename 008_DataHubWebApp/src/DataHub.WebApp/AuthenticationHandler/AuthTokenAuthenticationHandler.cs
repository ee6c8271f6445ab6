/*
 * Authenticates browser users by an "authToken" cookie that must equal the AuthToken from
 * DataHubSettings. A match yields a principal that carries the token, the configured MandantToken,
 * and empty name claims. Unlike the API handlers, every miss returns NoResult, so other schemes
 * can still authenticate the request. If either AuthToken or MandantToken is blank in settings,
 * the scheme is inert: authentication returns NoResult and the challenge does nothing. Otherwise
 * the challenge redirects to Home/Login under the app's path base.
 */
using DataHub.WebApp.Settings;
using Microsoft.AspNetCore.Authentication;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Security.Claims;
using System.Text.Encodings.Web;
using System.Threading.Tasks;

namespace DataHub.WebApp.AuthenticationHandler
{
	/// <summary>
	/// A handler that authenticates dataHubWebApp users by an auth token cookie.
	/// </summary>
	public class AuthTokenAuthenticationHandler : AuthenticationHandler<AuthenticationSchemeOptions>
	{
		#region Private Felder

		private readonly IOptions<DataHubSettings> _DataHubSettings;
		private readonly ILogger<AuthTokenAuthenticationHandler> _Logger;

		#endregion Private Felder

		#region Public Konstruktoren

		public AuthTokenAuthenticationHandler(IOptions<DataHubSettings> dataHubSettings,
			IOptionsMonitor<AuthenticationSchemeOptions> options, ILoggerFactory logger, UrlEncoder encoder, ISystemClock clock)
			: base(options, logger, encoder, clock)
		{
			_Logger = logger.CreateLogger<AuthTokenAuthenticationHandler>();
			_DataHubSettings = dataHubSettings ?? throw new ArgumentNullException(nameof(dataHubSettings));
		}

		#endregion Public Konstruktoren

		#region Protected Methoden

		protected override async Task<AuthenticateResult> HandleAuthenticateAsync()
		{
			// Both values are needed: the token to compare the cookie with, and the MandantToken
			// that DataHubClientService.GetDataHubServices() reads from the principal.
			if (string.IsNullOrWhiteSpace(_DataHubSettings.Value.AuthToken) || string.IsNullOrWhiteSpace(_DataHubSettings.Value.MandantToken))
			{
				return AuthenticateResult.NoResult();
			}

			// Lookup auth token in cookies.
			string authToken = Request.Cookies["authToken"];
			// A missing or blank cookie means this scheme does not apply; NoResult rather than
			// Fail leaves the decision to other handlers or the challenge.
			if (string.IsNullOrWhiteSpace(authToken))
			{
				return AuthenticateResult.NoResult();
			}

			// Validate it's trusted.
			if (authToken != _DataHubSettings.Value.AuthToken)
			{
				return AuthenticateResult.NoResult();
			}

			// Create an authenticated user.
			var claimsIdentity = new ClaimsIdentity("AuthToken");
			claimsIdentity.AddClaim(new Claim("AuthToken", authToken));
			// Without this claim, DataHubClientService.GetDataHubServices() throws
			// ArgumentNullException.
			claimsIdentity.AddClaim(new Claim("MandantToken", _DataHubSettings.Value.MandantToken));
			claimsIdentity.AddClaim(new Claim("MandantName", ""));
			claimsIdentity.AddClaim(new Claim(ClaimTypes.Name, ""));
			var claimsPrincipal = new ClaimsPrincipal(claimsIdentity);

			// Sign-in
			return AuthenticateResult.Success(new AuthenticationTicket(claimsPrincipal, Scheme.Name));
		}

		protected override Task HandleChallengeAsync(AuthenticationProperties properties)
		{
			// Mirrors the check in HandleAuthenticateAsync: with the scheme inert, this handler
			// sets neither a redirect nor a status.
			if (string.IsNullOrWhiteSpace(_DataHubSettings.Value.AuthToken) || string.IsNullOrWhiteSpace(_DataHubSettings.Value.MandantToken))
			{
				return Task.CompletedTask;
			}

			var uriString = $"{this.Context.Request.Scheme}://{this.Context.Request.Host}{this.Context.Request.PathBase}/";
			var uri = new Uri(uriString);
			var redirection = new Uri(uri, "Home/Login");
			this.Context.Response.Redirect(redirection.AbsoluteUri);

			return Task.CompletedTask;
		}

		#endregion Protected Methoden
	}
}
