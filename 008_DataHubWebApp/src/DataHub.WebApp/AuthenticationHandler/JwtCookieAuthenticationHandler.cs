using Authentication.Client;
using RENBETIX.Extensions.Authentication.Abstracts.Enums;
using RENBETIX.Extensions.Authentication.Abstracts.Interfaces;
using RENBETIX.Extensions.Authentication.Extensions;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.Extensions;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System;
using System.Linq;
using System.Security.Claims;
using System.Text.Encodings.Web;
using System.Threading.Tasks;

namespace DataHub.WebApp.AuthenticationHandler
{
	/// <summary>
	/// A handler that authenticates dataHubWebApp users by the jwt of the Authentication service, kept in the cookie "jwtCookie".
	/// The jwt comes from the transfertoken the Authentication service's logon page hands back.
	/// </summary>
	public class JwtCookieAuthenticationHandler : AuthenticationHandler<AuthenticationSchemeOptions>
	{
		#region Public Felder

		public const string JwtCookieName = "jwtCookie";

		#endregion Public Felder

		#region Private Felder

		private const string TransferTokenParameter = "transfertoken";

		private readonly IJWTTokenValidateHandler _JwtValidateHandler;
		private readonly AuthenticationClient _AuthenticationClient;

		#endregion Private Felder

		#region Public Konstruktoren

		public JwtCookieAuthenticationHandler(IJWTTokenValidateHandler jwtValidateHandler, AuthenticationClient authenticationClient,
			IOptionsMonitor<AuthenticationSchemeOptions> options, ILoggerFactory logger, UrlEncoder encoder, ISystemClock clock)
			: base(options, logger, encoder, clock)
		{
			_JwtValidateHandler = jwtValidateHandler ?? throw new ArgumentNullException(nameof(jwtValidateHandler));
			_AuthenticationClient = authenticationClient ?? throw new ArgumentNullException(nameof(authenticationClient));
		}

		#endregion Public Konstruktoren

		#region Protected Methoden

		protected override async Task<AuthenticateResult> HandleAuthenticateAsync()
		{
			string jwt;
			// A transfertoken in the query takes precedence over the cookie, so a fresh logon
			// replaces any stored jwt.
			string transferToken = Request.Query[TransferTokenParameter];
			if (!string.IsNullOrWhiteSpace(transferToken))
			{
				jwt = await _AuthenticationClient.GetJWTTokenV2Async(transferToken).ConfigureAwait(false);
				if (string.IsNullOrWhiteSpace(jwt))
				{
					return AuthenticateResult.Fail("JWT for transfertoken is null or empty");
				}

				// The cookie is written before validation. If the jwt turns out invalid, the
				// delete below expires it again in the same response.
				Response.Cookies.Append(JwtCookieName, jwt, new CookieOptions { HttpOnly = true, Expires = DateTimeOffset.Now.AddDays(30) });
			}
			else
			{
				jwt = Request.Cookies[JwtCookieName];
				if (string.IsNullOrWhiteSpace(jwt))
				{
					// With neither a transfertoken nor a cookie, NoResult rather than Fail lets
					// the challenge redirect to the logon page.
					return AuthenticateResult.NoResult();
				}
			}

			var validationResult = _JwtValidateHandler.Validate(jwt);
			if (validationResult.ValidationResult != JWTValidationResultEnum.Valid)
			{
				// Expiring the cookie keeps a rejected jwt from being sent and checked again on
				// every request.
				Response.Cookies.Delete(JwtCookieName);
				return AuthenticateResult.Fail("JWT invalid or expired");
			}

			var authModel = validationResult.ValidatedToken.GetAuthenticationModel();

			// Giving an authentication type makes the identity count as authenticated. The null
			// checks below are needed because Claim rejects a null value.
			var claimsIdentity = new ClaimsIdentity("Jwt");
			claimsIdentity.AddClaim(new Claim("JWTToken", jwt));
			claimsIdentity.AddClaim(new Claim("MandantToken", authModel.MandantToken ?? ""));
			claimsIdentity.AddClaim(new Claim("MandantName", authModel.MandantKurzname ?? ""));
			claimsIdentity.AddClaim(new Claim(ClaimTypes.Name, authModel.UserAnzeigename ?? ""));
			var claimsPrincipal = new ClaimsPrincipal(claimsIdentity);

			return AuthenticateResult.Success(new AuthenticationTicket(claimsPrincipal, Scheme.Name));
		}

		protected override Task HandleChallengeAsync(AuthenticationProperties properties)
		{
			// The transfertoken is dropped from the return URL, so the logon page does not send
			// back a token that has already been used.
			var query = QueryString.Create(Request.Query.Where(q => q.Key != TransferTokenParameter));
			var returnUrl = UriHelper.BuildAbsolute(Request.Scheme, Request.Host, Request.PathBase, Request.Path, query);

			// The encoded return URL is appended directly, so the logon URL must end where a
			// parameter value is expected.
			var authLogonUrl = _AuthenticationClient.GetAuthenticationLogonUrlV2() + UrlEncoder.Default.Encode(returnUrl);
			Response.Redirect(authLogonUrl);

			return Task.CompletedTask;
		}

		#endregion Protected Methoden
	}
}
