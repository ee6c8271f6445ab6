/*
 * Produces an application JWT in one of two ways: it checks an existing token and refreshes it
 * when it is not fully valid, or it authenticates with an app name and key through
 * AuthenticationClient. Both public entry points log entry and exit. They rethrow
 * UnauthorizedAccessException without an extra error log, and log any other exception before
 * rethrowing it. A failed authentication or refresh, meaning a blank token from the client,
 * surfaces as UnauthorizedAccessException.
 */
using Authentication.Client;
using RENBETIX.Extensions.Authentication.Abstracts.Enums;
using RENBETIX.Extensions.Authentication.Abstracts.Interfaces;
using Microsoft.Extensions.Logging;
using System;

namespace RENBETIX.Extensions.Authentication.Handlers
{
    internal class ApplicationAuthenticationGetJwtHandler : IApplicationAuthenticationGetJwtHandler
    {
        public ApplicationAuthenticationGetJwtHandler(
            ILogger logger,
            IJWTTokenValidateHandler jWTTokenValidateHandler,
            AuthenticationClient authenticationClient)
        {
            _Logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _JWTValidateHandler = jWTTokenValidateHandler ?? throw new ArgumentNullException(nameof(jWTTokenValidateHandler));
            _AuthenticationClient = authenticationClient ?? throw new ArgumentNullException(nameof(authenticationClient));
        }

        #region private
        private readonly ILogger _Logger;
        private readonly IJWTTokenValidateHandler _JWTValidateHandler;
        private readonly AuthenticationClient _AuthenticationClient;
        #endregion

        #region public
        /// <summary>
        /// Returns the given token unchanged when it validates, so the caller cannot tell from the
        /// value alone whether a refresh happened.
        /// </summary>
        public string GetJwtToken(string appJwtToken)
        {
            _Logger.LogTrace($"Enter {nameof(ApplicationAuthenticationGetJwtHandler)}.{nameof(GetJwtToken)} ...");
            try
            {
                return GetJwtTokenInternal(appJwtToken);
            }
            catch (UnauthorizedAccessException)
            {
                throw;
            }
            catch (Exception ex)
            {
                _Logger.LogError(ex, "Error while executing.");
                throw;
            }
            finally
            {
                _Logger.LogTrace($"Leave {nameof(ApplicationAuthenticationGetJwtHandler)}.{nameof(GetJwtToken)}");
            }
        }

        public string GetJwtToken(string appName, string appKey)
        {
            _Logger.LogTrace($"Enter {nameof(ApplicationAuthenticationGetJwtHandler)}.{nameof(GetJwtToken)} AppName {appName} ...");

            // Blank arguments throw before the try block, so they are neither logged as errors nor
            // reach the Leave trace.
            if (string.IsNullOrWhiteSpace(appName))
            {
                throw new ArgumentNullException(nameof(appName));
            }

            if (string.IsNullOrWhiteSpace(appKey))
            {
                throw new ArgumentNullException(nameof(appKey));
            }

            try
            {
                return GetJwtTokenInternal(appName, appKey);
            }
            catch (UnauthorizedAccessException)
            {
                throw;
            }
            catch (Exception ex)
            {
                _Logger.LogError(ex, "Error while executing.");
                throw;
            }
            finally
            {
                _Logger.LogTrace($"Leave {nameof(ApplicationAuthenticationGetJwtHandler)}.{nameof(GetJwtToken)} AppName {appName}");
            }
        }
        #endregion

        #region private
        private string GetJwtTokenInternal(string appJwtToken)
        {
            // A blank token makes Validate throw ArgumentNullException, which the public method
            // logs and rethrows.
            var validationResult = _JWTValidateHandler.Validate(appJwtToken);
            // Any result other than Validated triggers a refresh rather than a failure. This
            // includes Expired, tokens near expiry and Error.
            if (validationResult.ValidationResult != JWTValidationResultEnum.Validated)
            {
                _Logger.LogInformation("JWT not valid.");
                appJwtToken = RefreshJWT(appJwtToken);
            }

            _Logger.LogTrace("Application authenticated.");

            return appJwtToken;
        }

        private string GetJwtTokenInternal(string appName, string appKey)
        {
            return AuthenticateApplication(appName, appKey);
        }

        private string AuthenticateApplication(string appGuid, string appKey)
        {
            // The client receives the key first and the name second; the parameter named appGuid
            // holds the app name passed in by GetJwtToken.
            var authenticationToken = _AuthenticationClient.AuthenticateApplicationV2(appKey, appGuid);
            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                _Logger.LogError("Application unauthorized. AppName: '" + appGuid + "'");
                throw new UnauthorizedAccessException("Application unauthorized");
            }
            else
            {
                _Logger.LogInformation("Application authenticated. AppName: '" + appGuid + "'");
                return authenticationToken;
            }
        }

        private string RefreshJWT(string appJwtToken)
        {
            // The refreshed token replaces the old one; a blank reply counts as unauthorized
            // instead of falling back to the old token.
            appJwtToken = _AuthenticationClient.RefreshJWTTokenV2(appJwtToken);
            if (string.IsNullOrWhiteSpace(appJwtToken))
            {
                _Logger.LogError("Refreshed JWT null.");
                throw new UnauthorizedAccessException("Application unauthorized");
            }
            _Logger.LogInformation("JWT refreshed.");

            return appJwtToken;
        }
        #endregion
    }
}
