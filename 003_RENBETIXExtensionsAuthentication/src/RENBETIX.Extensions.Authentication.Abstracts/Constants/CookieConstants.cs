/*
 * Names the JWT and auth token cookies, plus a fixed value string for the JWT cookie.
 */
namespace RENBETIX.Extensions.Authentication.Abstracts.Constants
{
    public class CookieConstants
    {
        public const string JwtCookieName = "jwtCookie";
        public const string JwtCookieValue = "jwt";
        public const string AuthTokenCookieName = "authToken";
    }
}
