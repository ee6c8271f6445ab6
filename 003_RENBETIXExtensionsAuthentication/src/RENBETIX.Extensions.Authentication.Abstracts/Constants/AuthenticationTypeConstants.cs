/*
 * Defines string names for four authentication types, each value spelled exactly like its constant
 * name.
 */
namespace RENBETIX.Extensions.Authentication.Abstracts.Constants
{
    public class AuthenticationTypeConstants
    {
        public const string Jwt = "Jwt";
        public const string Bearer = "Bearer";
        public const string AuthToken = "AuthToken";
        public const string WebAppApi = "WebAppApi";
    }
}
