/*
 * Turns an AuthenticationModel into an AuthPrincipalModel and installs it as
 * HttpContext.Current.User, so later filters and actions in the same request see the caller's
 * tokens, user, mandant and SysAdmin flag.
 */
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using System;
using System.Web;

namespace RENBETIX.Extensions.Authentication.Extensions
{
    internal static class AuthenticationModelExtension
    {
        public static void SetAuthUserPrincipal(this AuthenticationModel authModel, string jwt, Guid refIdMandant)
        {
            if (authModel == null) throw new ArgumentNullException(nameof(authModel));
            // A null model or a blank JWT throws ArgumentNullException before the current user is
            // touched.
            if(string.IsNullOrWhiteSpace(jwt)) throw new ArgumentNullException(nameof(jwt));

            var authPrincipal = new AuthPrincipalModel(
                jwt,
                authModel.AuthSessionToken,
                authModel.AuthToken, 
                authModel.IdentityToken, 
                authModel.UserName, 
                authModel.UserAnzeigename, 
                authModel.MandantToken, 
                authModel.MandantKurzname, 
                refIdMandant, 
                authModel.MandantAblaufDatum, 
                authModel.DeviceName, 
                authModel.AuthPrincipalType, 
                authModel.IsSysAdmin);
            
            HttpContext.Current.User = authPrincipal;
        }
    }
}
