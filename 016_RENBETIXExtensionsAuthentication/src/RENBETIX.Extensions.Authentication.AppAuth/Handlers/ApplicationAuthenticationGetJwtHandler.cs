/*
 * Gets application JWTs from AuthenticationClient in two ways. One is a credential login with the
 * app name and key. The other takes an existing token, validates it locally, and asks the client
 * to refresh it only when validation does not return Valid. A blank result from either client call
 * is turned into UnauthorizedAccessException. The public overloads log and rethrow any other
 * exception, and they let UnauthorizedAccessException through without a further log.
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
        private readonly ILogger _Logger;
        /// <summary>
        /// Checks a token locally, and its result decides whether GetJwtTokenInternal calls the
        /// refresh endpoint.
        /// </summary>
        private readonly IJWTTokenValidateHandler _JWTValidateHandler;
        private readonly AuthenticationClient _AuthenticationClient;

        public ApplicationAuthenticationGetJwtHandler(ILogger logger, IJWTTokenValidateHandler jWTTokenValidateHandler, AuthenticationClient authenticationClient)
        {
            _Logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _JWTValidateHandler = jWTTokenValidateHandler ?? throw new ArgumentNullException(nameof(jWTTokenValidateHandler));
            _AuthenticationClient = authenticationClient ?? throw new ArgumentNullException(nameof(authenticationClient));
        }

        /// <summary>
        /// This is the refresh overload: it returns the same token unchanged when it validates, and
        /// a refreshed one otherwise.
        /// </summary>
        public string GetJwtToken(string appJwtToken)
        {
            _Logger.LogTrace("Enter ApplicationAuthenticationGetJwtHandler.GetJwtToken ...");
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
                _Logger.LogTrace("Leave ApplicationAuthenticationGetJwtHandler.GetJwtToken");
            }
        }

        /// <summary>
        /// This is the credential overload; the blank-argument checks sit outside the try, so
        /// ArgumentNullException is thrown without the error log.
        /// </summary>
        public string GetJwtToken(string appName, string appKey)
        {
            _Logger.LogTrace($"Enter ApplicationAuthenticationGetJwtHandler.GetJwtToken AppName {appName} ...");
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
                _Logger.LogTrace($"Leave ApplicationAuthenticationGetJwtHandler.GetJwtToken AppName {appName}");
            }
        }

        private string GetJwtTokenInternal(string appJwtToken)
        {
            // Verifica se o token JWT passado é válido.
            var validationJwtTokenModel = _JWTValidateHandler.Validate(appJwtToken);
            var validatedResult = validationJwtTokenModel.ValidationResult;
            // Any result other than Valid triggers a refresh, so a token that validates makes no
            // client call and comes back exactly as it was passed in.
            if (validatedResult != JWTValidationResultEnum.Valid)
            {
                _Logger.LogInformation("JWT not valid.");
                // Atualiza o token JWT da aplicação
                appJwtToken = RefreshJWT(appJwtToken);
            }

            _Logger.LogTrace("Application authenticated.");
            return appJwtToken;
        }

        private string GetJwtTokenInternal(string appName, string appKey)
        {
            // Authentica com as credenciais para obter um JWT valido.
            return AuthenticateApplication(appName, appKey);
        }

        private string AuthenticateApplication(string appName, string appKey)
        {
            // The client takes the key first and the name second, which is the reverse of this
            // method's parameters.
            var appJwtToken = _AuthenticationClient.AuthenticateApplicationV2(appKey, appName);
            // A blank token from the client is treated as rejected credentials, and the error is
            // logged here because the callers rethrow UnauthorizedAccessException without logging
            // it.
            if (string.IsNullOrWhiteSpace(appJwtToken))
            {
                _Logger.LogError($"Application unauthorized. AppName: '{appName}'");
                throw new UnauthorizedAccessException("Application unauthorized");
            }
            _Logger.LogInformation($"Application authenticated. AppName: '{appName}'");
            return appJwtToken;
        }

        private string RefreshJWT(string appJwtToken)
        {
            appJwtToken = _AuthenticationClient.RefreshJWTTokenV2(appJwtToken);
            // A blank refresh result is rejected instead of falling back to the old token; the
            // caching handler catches this and logs in with credentials.
            if (string.IsNullOrWhiteSpace(appJwtToken))
            {
                _Logger.LogError("Refreshed JWT null.");
                throw new UnauthorizedAccessException("Application unauthorized");
            }
            _Logger.LogInformation("JWT refreshed.");
            return appJwtToken;
        }
    }
}
