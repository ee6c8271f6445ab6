/*
 * Reads claims out of an already parsed JWT by exact claim type, either throwing when a claim is
 * absent or falling back to a default. The private helpers TryGetClaimValue and GetClaimValue do
 * every lookup by taking the first claim whose type matches, so a duplicated claim type resolves
 * to its first occurrence. GetAuthenticationModel builds the authentication model from these
 * lookups and uses GetJwtVersion to pick version-specific claims. CheckJWTVersion tests the
 * version without ever throwing.
 */
using System;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;

namespace RENBETIX.Extensions.Authentication.Extensions
{
  public static class JwtSecurityTokenExtension
  {
    /// <summary>
    /// Returns true only for an integer Version claim of 4 or more: "5" gives true, "3" gives
    /// false, and a missing or non-numeric claim gives false.
    /// </summary>
    public static bool CheckJWTVersion(this JwtSecurityToken jwtSecurityToken)
    {
      //when token not contain claim version return false
      var jwtVersion = jwtSecurityToken.TryGetClaimFromJWT("Version", "");
      if (string.IsNullOrWhiteSpace(jwtVersion))
      {
        return false;
      }

      if (int.TryParse(jwtVersion, out var version) && version >= 4)
      {
        return true;
      }

      return false;
    }

    public static string GetClaimFromJWT(this JwtSecurityToken jwtSecurityToken, string type)
    {
      // Throws only when the claim is absent; a claim that is present with an empty value is
      // returned as is.
      if (!TryGetClaimValue(jwtSecurityToken, type, null, out var value))
      {
        throw new Exception($"Value for claim with {nameof(type)} {type} null or empty");
      }

      return value;
    }

    /// <summary>
    /// An absent claim yields defaultValue, and the caller cannot tell whether the claim existed.
    /// </summary>
    public static string TryGetClaimFromJWT(this JwtSecurityToken jwtSecurityToken, string type, string defaultValue)
    {
      TryGetClaimValue(jwtSecurityToken, type, defaultValue, out var value);
      return value;
    }

    /// <summary>
    /// Every common claim is required, so GetClaimValue throws on the first missing one, and so
    /// does each of the four typed claims read through GetClaimFromJWT. A typed value that is
    /// present but cannot be parsed just leaves its property at the default.
    /// </summary>
    public static Abstracts.Models.AuthenticationModel GetAuthenticationModel(this JwtSecurityToken jwtSecurityToken)
    {
      //common claims
      var authModel = new Abstracts.Models.AuthenticationModel()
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

      if (bool.TryParse(GetClaimFromJWT(jwtSecurityToken, "IsSysAdmin"), out var isSysAdminValue))
      {
        authModel.IsSysAdmin = isSysAdminValue;
      }

      if (int.TryParse(GetClaimFromJWT(jwtSecurityToken, "AuthenticationType"), out var AuthenticationTypeValue))
      {
        authModel.AuthenticationType = AuthenticationTypeValue;
      }

      if (int.TryParse(GetClaimFromJWT(jwtSecurityToken, "Type"), out var authPrincipalValue))
      {
        authModel.AuthPrincipalType = (Abstracts.Enums.AuthPrincipalTypeEnum)authPrincipalValue;
      }

      if (DateTime.TryParse(GetClaimFromJWT(jwtSecurityToken, "MandantAblaufDatum"), out var mandantAblaufDatumValue))
      {
        authModel.MandantAblaufDatum = mandantAblaufDatumValue;
      }

      // This step must come after AuthPrincipalType is set above, because the version 4 branch
      // uses that type to decide where the UserName claim goes.
      var version = GetJwtVersion(jwtSecurityToken);
      if (version < 4) //not expected to run
      {
        return null;
      }

      // Version 4 tokens carry the identity in UserToken and one UserName claim shared by users
      // and devices; any other principal type leaves both names unset.
      if (version == 4)
      {
        authModel.IdentityToken = GetClaimValue(jwtSecurityToken, "UserToken");
        if (authModel.AuthPrincipalType == Abstracts.Enums.AuthPrincipalTypeEnum.User)
        {
          authModel.UserName = GetClaimValue(jwtSecurityToken, "UserName");
        }

        if (authModel.AuthPrincipalType == Abstracts.Enums.AuthPrincipalTypeEnum.Device)
        {
          authModel.DeviceName = GetClaimValue(jwtSecurityToken, "UserName");
        }
      }
      else if (version >= 5)
      {
        // Version 5 and above need separate IdentityToken, DeviceName and UserName claims, all
        // required regardless of principal type.
        authModel.IdentityToken = GetClaimValue(jwtSecurityToken, "IdentityToken");
        authModel.DeviceName = GetClaimValue(jwtSecurityToken, "DeviceName");
        authModel.UserName = GetClaimValue(jwtSecurityToken, "UserName");
      }

      return authModel;
    }

    private static bool TryGetClaimValue(JwtSecurityToken jwtSecurityToken, string type, string defaultValue, out string value)
    {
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

    /// <summary>
    /// Unlike CheckJWTVersion, a missing or non-numeric Version claim throws here instead of
    /// returning a fallback.
    /// </summary>
    private static int GetJwtVersion(JwtSecurityToken jwtSecurityToken)
    {
      var jwtVersion = GetClaimValue(jwtSecurityToken, "Version");
      if (!int.TryParse(jwtVersion, out var version))
      {
        throw new Exception($"Cant parse version from version claim '{jwtVersion}'");
      }
      return version;
    }
  }
}
