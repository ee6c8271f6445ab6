/*
 * Keeps one application JWT per instance and returns it on demand. On first use it obtains the
 * token with the configured app name and key. On later calls it passes the cached token through
 * the inner handler, which checks it and refreshes it as needed. If checking or refreshing fails
 * for any reason, the cached token is dropped and the credentials are used again. Name and key are
 * checked at construction, so a missing configuration fails early.
 */
using RENBETIX.Extensions.Authentication.Abstracts.Interfaces;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using Microsoft.Extensions.Logging;
using System;

namespace RENBETIX.Extensions.Authentication.Handlers
{
    internal class ApplicationAuthenticationGetCachedJwtHandler : IApplicationAuthenticationGetCachedJwtHandler
    {
        public ApplicationAuthenticationGetCachedJwtHandler(
            ILogger logger,
            IApplicationAuthenticationGetJwtHandler applicationAuthenticationGetJwtHandler,
            ApplicationAuthenticationCacheHandlerConfigurationModel applicationAuthenticationHandlerConfigurationModel)
        {
            _Logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _GetJwtHandler = applicationAuthenticationGetJwtHandler ?? throw new ArgumentException(nameof(applicationAuthenticationGetJwtHandler));
            // A null configuration model yields a null key and throws ArgumentNullException naming
            // appKey.
            var appKey = applicationAuthenticationHandlerConfigurationModel?.AppKey;
            if (string.IsNullOrWhiteSpace(appKey))
            {
                throw new ArgumentNullException(nameof(appKey));
            }
            _AppKey = appKey;

            var appName = applicationAuthenticationHandlerConfigurationModel?.AppName;
            if (string.IsNullOrWhiteSpace(appName))
            {
                throw new ArgumentNullException(nameof(appName));
            }
            _AppName = appName;
        }

        #region private
        private readonly ILogger _Logger;
        private readonly IApplicationAuthenticationGetJwtHandler _GetJwtHandler;
        private readonly string _AppKey;
        private readonly string _AppName;
        /// <summary>
        /// Replaced on every call with whatever the inner handler returns, including a refreshed
        /// token.
        /// </summary>
        private string _AppJwtToken;
        #endregion

        #region public
        public string GetCachedJwt()
        {
            _Logger.LogTrace($"Enter {nameof(ApplicationAuthenticationGetCachedJwtHandler)}.{nameof(GetCachedJwt)} ...");
            try
            {
                return GetCachedJwtInternal();
            }
            catch (UnauthorizedAccessException)
            {
                throw;
            }
            catch (Exception ex)
            {
                var errMsg = "Error while executing.";
                _Logger.LogError(ex, errMsg);
                throw;
            }
            finally
            {
                _Logger.LogTrace($"Leave {nameof(ApplicationAuthenticationGetCachedJwtHandler)}.{nameof(GetCachedJwt)}");
            }
        }
        #endregion

        #region private
        private string GetCachedJwtInternal()
        {
            if (string.IsNullOrWhiteSpace(_AppJwtToken))
            {
                _AppJwtToken = _GetJwtHandler.GetJwtToken(_AppName, _AppKey);
            }
            else
            {
                try
                {
                    // Returns the same token while it is still valid, or a refreshed one
                    // otherwise; a blank cached token never reaches this call.
                    _AppJwtToken = _GetJwtHandler.GetJwtToken(_AppJwtToken);
                }
                catch (Exception ex)
                {
                    _Logger.LogWarning(ex, "JWT refresh failed, authenticating with credentials.");
                    // Clearing first means that if the credential call also throws, the stale
                    // token is not reused, and the next call starts again from the credentials.
                    _AppJwtToken = null;
                    _AppJwtToken = _GetJwtHandler.GetJwtToken(_AppName, _AppKey);
                }
            }

            if (string.IsNullOrWhiteSpace(_AppJwtToken))
            {
                throw new UnauthorizedAccessException("AppJwtToken null or empty");
            }

            _Logger.LogTrace("Application authenticated.");

            return _AppJwtToken;
        }
        #endregion
    }
}
