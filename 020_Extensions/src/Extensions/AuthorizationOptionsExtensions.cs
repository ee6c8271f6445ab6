/*
 * Registers three named authorization policies that require claims with fixed values on the
 * principal; RequiresUserToken also requires that an IdentityToken claim is present with any
 * value.
 */
using Microsoft.AspNetCore.Authorization;

namespace RENBETIX.Extensions.Authentication.Extensions
{
    public static class AuthorizationOptionsExtensions
    {
        public static void AddIsSysAdminPolicy(this AuthorizationOptions options)
        {
            // The claim value must equal bool.TrueString, which is "True".
            options.AddPolicy("IsSysAdmin", policy => { policy.RequireClaim("IsSysAdmin", bool.TrueString); });
        }
        public static void AddIsScriptMATSystemPolicy(this AuthorizationOptions options)
        {
            options.AddPolicy("IsScriptMATSystem", policy => 
            { 
                policy.RequireClaim("DeviceName", "Script.MAT.System"); 
            });
        }

        public static void AddRequiresUserTokenPolicy(this AuthorizationOptions options)
        {
            options.AddPolicy("RequiresUserToken", policy => 
            { 
                policy.RequireClaim("IdentityToken");
                // The claim must hold the enum's integer value as a decimal string, not the member
                // name.
                policy.RequireClaim("AuthPrincipalType", ((int)Abstracts.Enums.AuthPrincipalTypeEnum.UserPrincipal).ToString());
            });
        }
    }
}
