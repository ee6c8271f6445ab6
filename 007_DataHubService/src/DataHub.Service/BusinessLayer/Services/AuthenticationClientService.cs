/*
 * Decides whether a caller's token is accepted, in one of three modes chosen by the AuthSecret
 * configuration value. With no AuthSecret key, a token the caller flags as a JWT goes to the JWT
 * validate handler, and any other token goes to the authentication client. With a non-empty
 * AuthSecret, the token must equal that value exactly. With an empty AuthSecret, every check
 * yields false. The controllers call CheckAuthenticationTokenValid at the start of each action and
 * answer 401 when it returns false.
 */
using System;
using DataHub.Service.BusinessLayer.Interfaces;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using RENBETIX.Extensions.Authentication.Abstracts.Interfaces;

namespace DataHub.Service.BusinessLayer.Services
{
    public class AuthenticationClientService : IAuthenticationClientService
    {
        private readonly ILogger<AuthenticationClientService> _logger;

        private readonly IJWTTokenValidateHandler _JwtValidateHandler;

        private readonly Authentication.Client.AuthenticationClient _AuthenticationClient;

        /// <summary>
        /// Read once in the constructor. Whether it is null, empty or non-empty picks the branch in
        /// CheckAuthenticationTokenValid.
        /// </summary>
        private string _authSecret;

        public AuthenticationClientService(
            ILogger<AuthenticationClientService> logger,
            IConfiguration configuration,
            IJWTTokenValidateHandler jwtValidateHandler,
            Authentication.Client.AuthenticationClient authenticationClient)
        {
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _JwtValidateHandler = jwtValidateHandler ?? throw new ArgumentNullException(nameof(jwtValidateHandler));
            _AuthenticationClient = authenticationClient ?? throw new ArgumentNullException(nameof(authenticationClient));
            _authSecret = configuration["AuthSecret"];
        }

        /// <summary>
        /// Returns true on acceptance and false on rejection in the handler and client modes. A
        /// token that does not match a non-empty AuthSecret throws InvalidOperationException
        /// instead of returning false.
        /// </summary>
        public bool CheckAuthenticationTokenValid(string authenticationToken, bool isAuthTokenJWT = false)
        {
            if (_authSecret == null)
            {
                if (isAuthTokenJWT)
                {
                    var jwtValidateResult = _JwtValidateHandler.Validate(authenticationToken);
                    if (jwtValidateResult.ValidationResult != RENBETIX.Extensions.Authentication.Abstracts.Enums.JWTValidationResultEnum.JwtValid)
                    {
                        _logger.LogWarning("JWT invalid!");
                        return false;
                    }
                }
                else if (!_AuthenticationClient.IsAuthenticationTokenValid(authenticationToken))
                {
                    _logger.LogWarning("authenticationToken is invalid");
                    return false;
                }
            }
            else
            {
                if (!_authSecret.Equals(string.Empty))
                {
                    // Ordinal, case-sensitive comparison of the whole string.
                    if (!_authSecret.Equals(authenticationToken))
                    {
                        throw new InvalidOperationException("authenticationToken is invalid");
                    }
                    else
                    {
                        _logger.LogDebug("authenticated by web.config");
                    }
                }
                else
                {
                    _logger.LogDebug("Authentification disabled.");
                    return false;
                }
            }
            return true;
        }
    }
}
