/*
 * Reads claims from an already-parsed JwtSecurityToken and maps them into an AuthenticationModel,
 * using helpers that either throw on a missing claim or fall back to a default. The mapping
 * depends on the Version claim. Tokens below 4 produce null, version 4 reads the identity and name
 * from older claim names chosen by principal type, and version 5 or higher reads dedicated claims.
 * Most claim reads are mandatory, so a token lacking one throws rather than returning a partial
 * model.
 */
using RENBETIX.Extensions.Authentication.Abstracts.Enums;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using System;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;

namespace RENBETIX.Extensions.Authentication.Extensions
{
    public static class JwtSecurityTokenExtension
    {
        /// <summary>
        /// Returns true only for an integer Version claim of 4 or more: "3", "abc" or a missing
        /// claim give false, while "4" and "12" give true.
        /// </summary>
        public static bool CheckJWTVersion(this JwtSecurityToken jwtSecurityToken)
        {
            var version = TryGetClaimFromJWT(jwtSecurityToken, "Version", "");
            if (string.IsNullOrWhiteSpace(version))
            {
                return false;
            }

            if (int.TryParse(version, out int securityTokenVersionInt))
            {
                if (securityTokenVersionInt >= 4)
                {
                    return true;
                }
            }

            return false;
        }

        public static string GetClaimFromJWT(this JwtSecurityToken jwtSecurityToken, string type)
        {
            // Only an absent claim throws; a claim that is present with an empty value is returned
            // as is.
            var isValueSet = TryGetClaimValue(jwtSecurityToken, type, null, out var value);
            if (isValueSet == false)
            {
                throw new Exception($"Value for claim with type {type} null or empty");
            }
            return value;
        }

        /// <summary>
        /// Never throws for a missing claim; the given default value is returned instead.
        /// </summary>
        public static string TryGetClaimFromJWT(this JwtSecurityToken jwtSecurityToken, string type, string defaultValue)
        {
            TryGetClaimValue(jwtSecurityToken, type, defaultValue, out var value);
            return value;
        }

        public static AuthenticationModel GetAuthenticationModel(this JwtSecurityToken jwtSecurityToken)
        {

            // Every claim in this initializer is mandatory, and the first missing one throws from
            // GetClaimValue.
            var authenticationModel = new AuthenticationModel()
            {
                AuthSessionToken = GetClaimValue(jwtSecurityToken, "AuthSessionToken"),
                AuthToken = GetClaimValue(jwtSecurityToken, "AuthToken"),
                Key = GetClaimValue(jwtSecurityToken, "Key"),
                MandantToken = GetClaimValue(jwtSecurityToken, "MandantToken"),
                MandantKurzname = GetClaimValue(jwtSecurityToken, "MandantKurzname"),
                ProviderType = GetClaimValue(jwtSecurityToken, "ProviderType"),
                LastName = GetClaimValue(jwtSecurityToken, "LastName"),
                FirstName = GetClaimValue(jwtSecurityToken, "FirstName"),
                EMail = GetClaimValue(jwtSecurityToken, "EMail"),
                UserAnzeigename = GetClaimValue(jwtSecurityToken, "UserAnzeigeName")
            };

            // These four claims must exist, but an unparseable value is tolerated and leaves the
            // model's property at its default.
            if (bool.TryParse(GetClaimFromJWT(jwtSecurityToken, "IsSysAdmin"), out bool isSysAdmin))
            {
                authenticationModel.IsSysAdmin = isSysAdmin;
            }

            if (int.TryParse(GetClaimFromJWT(jwtSecurityToken, "AuthenticationType"), out int authenticationType))
            {
                authenticationModel.AuthenticationType = authenticationType;
            }

            if (int.TryParse(GetClaimFromJWT(jwtSecurityToken, "Type"), out int typeResult))
            {
                authenticationModel.AuthPrincipalType = (AuthPrincipalTypeEnum)typeResult;
            }

            if (DateTime.TryParse(GetClaimFromJWT(jwtSecurityToken, "MandantAblaufDatum"), out DateTime mandantAblaufDatum))
            {
                authenticationModel.MandantAblaufDatum = mandantAblaufDatum;
            }

            // The version is read only after all the claims above, so a pre-4 token that lacks any
            // of them throws instead of returning null.
            var version = GetJwtVersion(jwtSecurityToken);
            if (version < 4)
            {
                return null;
            }
            
            if(version == 4)
            {
                // Version 4 carries the identity under "UserToken" and puts either the user name
                // or the device name in "UserName". For any other principal type, neither name is
                // set.
                authenticationModel.IdentityToken = GetClaimValue(jwtSecurityToken, "UserToken");
                if (authenticationModel.AuthPrincipalType == AuthPrincipalTypeEnum.UserPrincipal)
                {
                    authenticationModel.UserName = GetClaimValue(jwtSecurityToken, "UserName");
                }
                else if (authenticationModel.AuthPrincipalType == AuthPrincipalTypeEnum.DevicePrincipal)
                {
                    authenticationModel.DeviceName = GetClaimValue(jwtSecurityToken, "UserName");
                }
            }
            else if(version >= 5)
            {
                // From version 5 on, all three claims are required, and both names are set
                // regardless of principal type.
                authenticationModel.IdentityToken = GetClaimValue(jwtSecurityToken, "IdentityToken");
                authenticationModel.DeviceName = GetClaimValue(jwtSecurityToken, "DeviceName");
                authenticationModel.UserName = GetClaimValue(jwtSecurityToken, "UserName");
            }

            return authenticationModel;
        }

        private static bool TryGetClaimValue(JwtSecurityToken jwtSecurityToken, string type, string defaultValue, out string value)
        {
            // If the token holds duplicates of a claim type, the first one wins.
            var claim = jwtSecurityToken.Claims.FirstOrDefault(c => c.Type == type);
            if (claim == null)
            {
                value = defaultValue;
                return false;
            }
            value = claim.Value;
            return true;
        }

        private static string GetClaimValue(JwtSecurityToken jwtSecurityToken, string type)
        {
            var claim = jwtSecurityToken.Claims.FirstOrDefault(c => c.Type == type);
            if (claim == null)
            {
                throw new Exception($"Claim with Type {type} in JWT null");
            }
            return claim.Value;
        }

        private static int GetJwtVersion(JwtSecurityToken jwtSecurityToken)
        {
            var version = GetClaimValue(jwtSecurityToken, "Version");
            // A non-numeric Version throws here, whereas CheckJWTVersion returns false for the
            // same input.
            if(int.TryParse(version, out int versionInt) == false)
            {
                throw new Exception($"Cant parse version from version claim '{version}'");
            }
            return versionInt;
        }
    }
}
