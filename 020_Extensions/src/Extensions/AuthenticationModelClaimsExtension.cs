using RENBETIX.Extensions.Authentication.Abstracts.Constants;
using RENBETIX.Extensions.Authentication.Abstracts.Enums;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using System;
using System.Collections.Generic;
using System.Security.Claims;

namespace RENBETIX.Extensions.Authentication.Extensions
{
    public static class AuthenticationModelClaimsExtension
    {
        public static ClaimsPrincipal GetClaimsPrincipal(this AuthenticationModel authModel, string jwt, Guid refIdMandant)
        {
            if (authModel == null) throw new ArgumentNullException(nameof(authModel));
            if (string.IsNullOrWhiteSpace(jwt)) throw new ArgumentNullException(nameof(jwt));

            var claims = new List<Claim>
            {
                new Claim(ClaimTypeConstants.JWTToken, jwt),
                new Claim(ClaimTypeConstants.JWTClaimAuthSessionToken, authModel.AuthSessionToken ?? ""),
                new Claim(ClaimTypeConstants.AuthToken, authModel.AuthToken ?? ""),
                new Claim(ClaimTypeConstants.MandantId, refIdMandant.ToString()),
                new Claim(ClaimTypeConstants.MandantName, authModel.MandantKurzname ?? ""),
                new Claim(ClaimTypeConstants.MandantToken, authModel.MandantToken ?? ""),
                new Claim(ClaimTypeConstants.UserName, authModel.UserName ?? ""),
                new Claim(ClaimTypeConstants.DeviceName, authModel.DeviceName ?? ""),
                new Claim(ClaimTypeConstants.IdentityToken, authModel.IdentityToken ?? ""),
                new Claim(ClaimTypeConstants.IsSysAdmin, authModel.IsSysAdmin.ToString()),
                new Claim(ClaimTypeConstants.AuthPrincipalType, ((int)authModel.AuthPrincipalType).ToString())
            };

            var nameClaimType = authModel.AuthPrincipalType == AuthPrincipalTypeEnum.MAT ? ClaimTypeConstants.DeviceName : ClaimTypeConstants.UserName;
            var claimsIdentity = new ClaimsIdentity(claims, "Jwt", nameClaimType, ClaimTypes.Role);

            return new ClaimsPrincipal(claimsIdentity);
        }
    }
}
