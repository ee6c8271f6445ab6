/*
 * Picks the authentication mode from the static AuthorizeUserAttribute.AuthSecret: a null, empty
 * or whitespace value selects IDM, and any other value selects AuthSecret.
 */
namespace ZK.Service.Extensions
{
    using ZK.Service.Attributes;
    using ZK.Service.Enums;

    public static class AuthorizeUserAttributeExtension
    {
        public static AuthModeEnum GetAuthMode(this AuthorizeUserAttribute authorizeUserAttribute)
        {
            // The attribute instance passed in is not read.
            if (string.IsNullOrWhiteSpace(AuthorizeUserAttribute.AuthSecret))
            {
                return AuthModeEnum.IDM;
            }

            return AuthModeEnum.AuthSecret;
        }
    }
}
