/*
 * Validates JWTs against an RSA public key fetched from the signing key handler and classifies
 * each token as Validated, Expired or Error. The key material and validation parameters are built
 * lazily on the first Validate call and cached until Dispose, which clears them so the next call
 * builds them again. A token that passes the library's checks but expires within the refresh
 * window is reported as Expired while still carrying the validated token. Apart from a blank
 * input, exceptions are turned into result values instead of escaping.
 */
using RENBETIX.Extensions.Authentication.Abstracts.Enums;
using RENBETIX.Extensions.Authentication.Abstracts.Interfaces;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using Microsoft.Extensions.Logging;
using System;
using System.Security.Cryptography;
using Microsoft.IdentityModel.Tokens;
using System.IdentityModel.Tokens.Jwt;

namespace RENBETIX.Extensions.Authentication.Handlers
{
    public class JWTTokenValidateHandler : IJWTTokenValidateHandler, IDisposable
    {
        public JWTTokenValidateHandler(
            ILogger logger,
            IPublicSigningKeyGetHandler publicSigningKeyGetHandler)
        {
            _Logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _PublicSigningKeyGetHandler = publicSigningKeyGetHandler ?? throw new ArgumentNullException(nameof(publicSigningKeyGetHandler));
        }

        #region private
        private readonly ILogger _Logger;
        private readonly IPublicSigningKeyGetHandler _PublicSigningKeyGetHandler;

        /// <summary>
        /// A token that expired more than this many days ago asks the caller for an automatic
        /// logout.
        /// </summary>
        private readonly int _AutoLogoutDays = 29;
        /// <summary>
        /// Tokens with this many minutes or fewer left are reported as Expired, so callers refresh
        /// them early.
        /// </summary>
        private readonly int _RefreshBeforeExpireMinutes = 60;
        private RSACryptoServiceProvider _RsaCryptoServiceProvider;
        private TokenValidationParameters _TokenValidationParameters;
        #endregion

        #region public
        public JWTValidationResult Validate(string jwt)
        {
            _Logger.LogTrace($"Enter {nameof(JWTTokenValidateHandler)}.{nameof(Validate)} ...");

            if (string.IsNullOrWhiteSpace(jwt))
            {
                throw new ArgumentNullException(nameof(jwt));
            }

            try
            {
                return ValidateInternal(jwt);
            }
            catch (SecurityTokenExpiredException ex)
            {
                // Example: a token that expired 30 days ago gives 30 > 29, so AutoLogoutRequired
                // is true; one that expired 29 days ago gives false. No ValidatedToken is set in
                // this result.
                var expired = DateTime.UtcNow - ex.Expires;

                var autoLogout = expired.TotalDays > _AutoLogoutDays;

                return new JWTValidationResult
                {
                    ValidationResult = JWTValidationResultEnum.Expired,
                    AutoLogoutRequired = autoLogout
                };
            }
            catch (Exception ex)
            {
                var errMsg = "Error while executing.";
                _Logger.LogError(ex, errMsg);

                return new JWTValidationResult
                {
                    ValidationResult = JWTValidationResultEnum.Error
                };
            }
            finally
            {
                _Logger.LogTrace($"Leave {nameof(JWTTokenValidateHandler)}.{nameof(Validate)}");
            }
        }
        #endregion

        #region private
        private JWTValidationResult ValidateInternal(string jwt)
        {
            InitIfRequired();

            var handler = new JwtSecurityTokenHandler();
            // Throws SecurityTokenExpiredException for an expired token, which Validate catches.
            // With these parameters, issuer and audience are not checked, but a signature and an
            // expiry are required.
            handler.ValidateToken(jwt, _TokenValidationParameters, out SecurityToken validatedToken);

            var isRefreshRequired = IsRefreshRequired(validatedToken as JwtSecurityToken);
            if (isRefreshRequired == true)
            {
                return new JWTValidationResult
                {
                    ValidatedToken = validatedToken as JwtSecurityToken,
                    ValidationResult = JWTValidationResultEnum.Expired
                };
            }

            return new JWTValidationResult
            {
                ValidatedToken = validatedToken as JwtSecurityToken,
                ValidationResult = JWTValidationResultEnum.Validated
            };
        }

        private void InitIfRequired()
        {
            // The provider doubles as the initialized flag. If the key fetch below throws, it
            // stays null and the next call retries.
            if (_RsaCryptoServiceProvider != null)
            {
                return;
            }

            var publicKeyXmlString = _PublicSigningKeyGetHandler.GetSigningKey();

            if (string.IsNullOrWhiteSpace(publicKeyXmlString))
            {
                throw new ArgumentNullException(nameof(publicKeyXmlString));
            }

            _RsaCryptoServiceProvider = new RSACryptoServiceProvider();
            _RsaCryptoServiceProvider.FromXmlString(publicKeyXmlString);

            _TokenValidationParameters = new TokenValidationParameters
            {
                ValidateAudience = false,
                ValidateIssuer = false,
                RequireExpirationTime = true,
                RequireSignedTokens = true,
                ValidateIssuerSigningKey = true,
                IssuerSigningKey = new RsaSecurityKey(_RsaCryptoServiceProvider)
            };

            _Logger.LogDebug($"{nameof(JWTTokenValidateHandler)}.{nameof(InitIfRequired)}");
        }

        public void Dispose()
        {
            if (_RsaCryptoServiceProvider == null)
            {
                return;
            }
            _RsaCryptoServiceProvider.Dispose();
            // Nulling both fields makes a later Validate rebuild them rather than use the disposed
            // provider.
            _RsaCryptoServiceProvider = null;
            _TokenValidationParameters = null;
        }

        private bool IsRefreshRequired(JwtSecurityToken validatedToken)
        {
            if (validatedToken.ValidTo <= DateTime.MinValue)
            {
                throw new ArgumentOutOfRangeException($"{nameof(JwtSecurityToken)}.{nameof(JwtSecurityToken.ValidTo)} contain unexpected Value: DateTime.{nameof(DateTime.MinValue)}");
            }

            // Example: a ValidTo 45 minutes from now gives 45 <= 60, so a refresh is required; 90
            // minutes gives false.
            var validDiff = validatedToken.ValidTo - DateTime.UtcNow;

            return validDiff.TotalMinutes <= _RefreshBeforeExpireMinutes;
        }
        #endregion
    }
}
