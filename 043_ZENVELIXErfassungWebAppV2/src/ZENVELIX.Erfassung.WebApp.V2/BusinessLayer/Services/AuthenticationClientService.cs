/*
 * Wraps the external authentication client and the JWT validation handler behind
 * IAuthenticationClientService. Getting the logon URL, exchanging a transfer token, refreshing a
 * token and reading the cookie validity go to the client's V2 methods. Validation goes only to the
 * handler. Each method returns the inner call's result unchanged, and only the string inputs are
 * checked before the call.
 */
using RENBETIX.Extensions.Authentication.Abstracts.Interfaces;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using Microsoft.Extensions.Logging;
using System;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces;

namespace ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Services
{
    public class AuthenticationClientService : IAuthenticationClientService
    {
        #region Constructor

        public AuthenticationClientService(ILogger<AuthenticationClientService> logger, IJWTTokenValidateHandler jwtValidateHandler, Authentication.Client.AuthenticationClient authenticationClient)
        {
            _Logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _AuthenticationClient = authenticationClient ?? throw new ArgumentNullException(nameof(authenticationClient));
            _JwtValidateHandler = jwtValidateHandler ?? throw new ArgumentNullException(nameof(jwtValidateHandler));
        }

        #endregion Constructor

        #region Public methods

        public string GetAuthenticationLogonUrl()
        {
            return _AuthenticationClient.GetAuthenticationLogonUrlV2();
        }

        public string GetJWTToken(string transferToken)
        {
            // A null, empty or whitespace-only transfer token throws ArgumentNullException, not
            // ArgumentException, so the client never sees blank input.
            if (string.IsNullOrWhiteSpace(transferToken)) throw new ArgumentNullException(nameof(transferToken));

            return _AuthenticationClient.GetJWTTokenV2(transferToken);
        }

        public JWTValidationResult ValidateJWT(string jwt)
        {
            if (string.IsNullOrWhiteSpace(jwt)) throw new ArgumentNullException(nameof(jwt));

            // Validation is done locally by the handler and never goes through the authentication
            // client.
            return _JwtValidateHandler.Validate(jwt);
        }

        public string RefreshJWTToken(string jwt)
        {
            // The same blank check as in ValidateJWT guards the refresh.
            if (string.IsNullOrWhiteSpace(jwt)) throw new ArgumentNullException(nameof(jwt));

            return _AuthenticationClient.RefreshJWTTokenV2(jwt);
        }

        /// <summary>
        /// Returns the client's value unchanged; no unit conversion is applied here.
        /// </summary>
        public int GetAuthCookieValidity()
        {
            return _AuthenticationClient.GetAuthCookieValidity();
        }

        #endregion Public methods

        #region Member variables

        private readonly ILogger<AuthenticationClientService> _Logger;

        private readonly Authentication.Client.AuthenticationClient _AuthenticationClient;

        private readonly IJWTTokenValidateHandler _JwtValidateHandler;

        #endregion Member variables
    }
}
