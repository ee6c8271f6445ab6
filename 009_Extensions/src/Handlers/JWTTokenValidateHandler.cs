/*
 * Validates bearer JWTs against an RSA public key and classifies them as valid, expired or
 * invalid. Validate wraps ValidateInternal and turns the exceptions it expects into result values.
 * ValidateInternal runs under a lock, builds the validation parameters on first use from the key
 * returned by IPublicSigningKeyGetHandler, strips extra text from the input and checks the token.
 * A valid token close to expiry is still reported as expired so the caller refreshes it, and
 * Dispose drops the cached parameters and key so the next call rebuilds them.
 */
using RENBETIX.Extensions.Authentication.Abstracts.Interfaces;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using RENBETIX.Extensions.Authentication.Extensions;
using Microsoft.Extensions.Logging;
using Microsoft.IdentityModel.Tokens;
using System;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Cryptography;

namespace RENBETIX.Extensions.Authentication.Handlers
{
  public class JWTTokenValidateHandler : IJWTTokenValidateHandler, IDisposable
  {
    private readonly ILogger _Logger;
    private readonly IPublicSigningKeyGetHandler _PublicSigningKeyGetHandler;
    /// <summary>
    /// Created in InitIfRequired and referenced by the cached parameters' signing key; both are
    /// guarded by _lockObj and cleared together in Dispose.
    /// </summary>
    private RSACryptoServiceProvider _RsaCryptoServiceProvider;
    private TokenValidationParameters _TokenValidationParameters;
    private object _lockObj = new object();

    /// <summary>
    /// If Current Time is greater then Token expire time plus defined days, LogOut with AutoLogoutRequired 
    /// </summary>
    private readonly int _AutoLogoutDays = 29;
    /// <summary>
    /// If the Token expires within the defined minutes, a Refresh is required 
    /// </summary>
    private readonly int _RefreshBeforeExpireMinutes = 60;

    public JWTTokenValidateHandler(ILogger logger, IPublicSigningKeyGetHandler publicSigningKeyGetHandler)
    {
      _Logger = logger ?? throw new ArgumentNullException(nameof(logger));
      _PublicSigningKeyGetHandler = publicSigningKeyGetHandler ?? throw new ArgumentNullException(nameof(publicSigningKeyGetHandler));
    }

    public JWTValidationResult Validate(string jwt)
    {
      _Logger.LogTrace("Enter JWTTokenValidateHandler.Validate ...");
      if (string.IsNullOrWhiteSpace(jwt))
      {
        // Thrown before the try, so empty input reaches the caller as an exception rather than as
        // an invalid result.
        throw new ArgumentNullException(nameof(jwt));
      }

      try
      {
        return ValidateInternal(jwt);
      }
      catch (SecurityTokenExpiredException ex)
      {
        // Example: a token that expired 30 days ago gives 30 > 29 and asks for an automatic
        // logout, while one that expired 2 days ago only reports expiry.
        var expiredAgo = DateTime.UtcNow - ex.Expires;
        var autoLogoutRequired = expiredAgo.TotalDays > _AutoLogoutDays;
        return new JWTValidationResult { ValidationResult = Abstracts.Enums.JWTValidationResultEnum.TokenExpired, AutoLogoutRequired = autoLogoutRequired };
      }
      catch (SecurityTokenMalformedException ex)
      {
        _Logger.LogError(ex, "token malformed");
        return new JWTValidationResult { ValidationResult = Abstracts.Enums.JWTValidationResultEnum.TokenInvalid };
      }
      catch (Exception ex)
      {
        // Every other failure, including a signature mismatch or an error while fetching the
        // signing key, is logged and reported as an invalid token.
        var errorMsg = $"Error while executing.";
        _Logger.LogError(ex, errorMsg);
        return new JWTValidationResult { ValidationResult = Abstracts.Enums.JWTValidationResultEnum.TokenInvalid };
      }
      finally
      {
        _Logger.LogTrace("Leave JWTTokenValidateHandler.Validate");
      }
    }

    private JWTValidationResult ValidateInternal(string jwt)
    {
      // The lock serialises the lazy initialisation and the use of the shared parameters, since
      // one instance serves all callers.
      lock (_lockObj)
      {
        InitIfRequired();

        var jwtSecurityTokenHandler = new JwtSecurityTokenHandler();
        // remove not required words
        var splitJwt = jwt.Split(new[] { "HTTP_AUTHORIZATION: Bearer", "X-Auth-Cluster-Affinity = csweb05", "X-Auth-Application = ", "X-Auth-Cluster-Affinity = csweb02", "***", "CORRELATION_ID: ", "HTTPS: on" }, StringSplitOptions.RemoveEmptyEntries);
        // Splitting on the fixed fragments removes them and drops empty pieces; only the first
        // remaining piece is validated, so any text left before the token would be taken as the
        // token.
        if (splitJwt.Length == 0)
        {
          throw new NullReferenceException(nameof(splitJwt));
        }

        if (splitJwt.Length > 1)
        {
          _Logger.LogWarning("JWT not well formed. use splitted jwt");
        }
        jwt = splitJwt[0];

        // Throws on a bad signature, a missing or passed expiry, or a malformed token; audience
        // and issuer are not checked.
        jwtSecurityTokenHandler.ValidateToken(jwt, _TokenValidationParameters, out var validatedToken);
        // A token that is due for a refresh still returns TokenExpired, but with ValidatedToken
        // set and AutoLogoutRequired left false.
        if (IsRefreshRequired(validatedToken as JwtSecurityToken))
        {
          return new JWTValidationResult() { ValidatedToken = validatedToken as JwtSecurityToken, ValidationResult = Abstracts.Enums.JWTValidationResultEnum.TokenExpired };
        }

        return new JWTValidationResult() { ValidatedToken = validatedToken as JwtSecurityToken, ValidationResult = Abstracts.Enums.JWTValidationResultEnum.TokenValid };
      }
    }

    private void InitIfRequired()
    {
      // The parameters are built once and reused until Dispose clears them.
      if (_TokenValidationParameters != null)
      {
        return;
      }

      var publicKeyXmlString = _PublicSigningKeyGetHandler.GetSigningKey();
      if (string.IsNullOrWhiteSpace(publicKeyXmlString))
      {
        throw new ArgumentNullException(nameof(publicKeyXmlString));
      }

      _RsaCryptoServiceProvider = new RSACryptoServiceProvider();
      // The key string must be an RSA key in XML form; a string that cannot be parsed throws here
      // while the parameters stay null, so the next call tries again.
      _RsaCryptoServiceProvider.FromXmlString(publicKeyXmlString);

      _TokenValidationParameters = new TokenValidationParameters()
      {
        ValidateAudience = false,
        ValidateIssuer = false,
        RequireExpirationTime = true,
        RequireSignedTokens = true,
        ValidateIssuerSigningKey = true,
        IssuerSigningKey = new RsaSecurityKey(_RsaCryptoServiceProvider)
      };
      _Logger.LogDebug($"JWTTokenValidateHandler.InitIfRequired");
    }

    public void Dispose()
    {
      lock (_lockObj)
      {
        _TokenValidationParameters = null;
        if (_RsaCryptoServiceProvider == null)
        {
          return;
        }

        _RsaCryptoServiceProvider.Dispose();
        _RsaCryptoServiceProvider = null;
      }
    }

    private bool IsRefreshRequired(JwtSecurityToken validatedToken)
    {
      var validTo = validatedToken.ValidTo;

      if (validTo <= DateTime.MinValue)
      {
        throw new ArgumentOutOfRangeException("JwtSecurityToken.ValidTo contain unexpected Value: DateTime.MinValue");
      }

      // Example: a ValidTo 45 minutes from now gives 45 <= 60 and requires a refresh, while 90
      // minutes gives false; a ValidTo already past gives a negative value and also counts as
      // true.
      var expireInMinutes = (validTo - DateTime.UtcNow).TotalMinutes;
      return expireInMinutes <= _RefreshBeforeExpireMinutes;
    }
  }
}
