/*
 * Turns the authenticated ClaimsPrincipal into the AuthUserModel that the controllers pass to the
 * services. The identity's authentication type decides which data hub mode is used and which claim
 * supplies the auth token. Any other type gives null, which every controller shown turns into a
 * 401.
 */
using log4net;
using System.Security.Claims;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces.Enums;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces.Models;

namespace ZENVELIX.Erfassung.WebApp.V2.Extensions
{
    public static class ClaimsPrincipalExtension
    {
        public static AuthUserModel GetAuthUserModel(this ClaimsPrincipal claimsPrincipal, string userIdentity = null)
        {
            // FindFirstValue returns null for a missing claim, so UserName or MandantToken can be
            // null without an error.
            AuthUserModel result = new AuthUserModel
            {
                MandantToken = claimsPrincipal.FindFirstValue("MandantToken"),
                UserName = claimsPrincipal.FindFirstValue("UserName"),
                UserIdentity = userIdentity
            };

            // The comparison is exact and case-sensitive. An identity from
            // AuthTokenAuthenticationHandler carries its scheme name as the authentication type,
            // so it only reaches the AuthToken branch when the scheme is registered under that
            // name.
            if (claimsPrincipal.Identity.AuthenticationType == "Jwt")
            {
                result.DataHubConfiguration = DataHubConfigurationEnum.IDM;
                result.IsJwt = true;
                result.AuthToken = claimsPrincipal.FindFirstValue("JWTToken");
            }
            else if (claimsPrincipal.Identity.AuthenticationType == "AuthToken")
            {
                result.DataHubConfiguration = DataHubConfigurationEnum.Direct;
                result.IsJwt = false;
                result.AuthToken = claimsPrincipal.FindFirstValue("AuthToken");
            }
            else
            {
                // Logged through log4net, not through the ASP.NET Core logger.
                _logger.Error("Cant find authenticationType in claims principal");
                return (null);
            }

            return (result);
        }

        private static readonly ILog _logger = LogManager.GetLogger(typeof(ClaimsPrincipalExtension));
    }
}
