/*
 * Defines claim type keys, each string equal to its constant name. Most match a property of the
 * same name on AuthPrincipalModel, such as UserName, DeviceName, IsSysAdmin and AuthPrincipalType.
 * DataHubConfiguration has no counterpart there, and MandantId, MandantName and AuthToken match
 * differently named properties.
 */
namespace RENBETIX.Extensions.Authentication.Abstracts.Constants
{
    public static class ClaimTypeConstants
    {
        public const string JWTToken = "JWTToken";
        public const string JWTClaimAuthSessionToken = "JWTClaimAuthSessionToken";
        public const string MandantId = "MandantId";
        public const string MandantName = "MandantName";
        public const string MandantToken = "MandantToken";
        public const string UserName = "UserName";
        public const string DeviceName = "DeviceName";
        public const string IdentityToken = "IdentityToken";

        public const string IsSysAdmin = "IsSysAdmin";
        public const string DataHubConfiguration = "DataHubConfiguration";
        public const string AuthPrincipalType = "AuthPrincipalType";
        public const string AuthToken = "AuthToken";
    }
}
