/*
 * Hands out one application JWT that is kept in memory between calls. Each call opens a DI scope
 * and resolves the token fetcher. When no token is cached, it logs in with the configured app name
 * and key; otherwise it passes the cached token for validation and refresh, and falls back to a
 * credential login if that throws. The result replaces the cached token, and a blank result
 * becomes UnauthorizedAccessException. The constructor requires a non-blank AppKey and AppName.
 */
using RENBETIX.Extensions.Authentication.Abstracts.Interfaces;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using System;

namespace RENBETIX.Extensions.Authentication.Handlers
{
    internal class ApplicationAuthenticationGetCachedJwtHandler : IApplicationAuthenticationGetCachedJwtHandler
    {
        private readonly ILogger _Logger;
        private readonly IServiceProvider _serviceProvider;
        private readonly string _AppKey;
        private readonly string _AppName;

        /// <summary>
        /// The cached token is null until the first successful call, and every call then overwrites
        /// it with the fetcher's result.
        /// </summary>
        private string _AppJwtToken;

        public ApplicationAuthenticationGetCachedJwtHandler(ILogger logger, IServiceProvider serviceProvider, ApplicationAuthenticationCacheHandlerConfigurationModel applicationAuthenticationHandlerConfigurationModel)
        {
            _Logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _serviceProvider = serviceProvider ?? throw new ArgumentException(nameof(serviceProvider));
            // Because of the null-conditional access, a missing configuration model is reported as
            // a blank appKey.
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

        public string GetCachedJwt()
        {
            _Logger.LogTrace("Enter ApplicationAuthenticationGetCachedJwtHandler.GetCachedJwt ...");
            try
            {
                return GetCachedJwtInternal();
            }
            catch (UnauthorizedAccessException)
            {
                // Unauthorized failures are rethrown without an error log, so only other
                // exceptions reach the logging branch below.
                throw;
            }
            catch (Exception ex)
            {
                var message = "Error while executing.";
                _Logger.LogError(ex, message);
                throw;
            }
            finally
            {
                _Logger.LogTrace("Leave ApplicationAuthenticationGetCachedJwtHandler.GetCachedJwt");
            }
        }

        private string GetCachedJwtInternal()
        {
            // A new scope on each call lets the transient fetcher, and whatever it resolves, be
            // disposed when the call ends, while this singleton outlives them.
            using (var services = _serviceProvider.CreateScope())
            {
                var applicationAuthenticationHandler = services.ServiceProvider.GetRequiredService<IApplicationAuthenticationGetJwtHandler>();

                // Se string em branco ou vazia, authentica com as credenciais para obter um novo JWT.
                if (string.IsNullOrWhiteSpace(_AppJwtToken))
                {
                    _AppJwtToken = applicationAuthenticationHandler.GetJwtToken(_AppName, _AppKey);
                }
                // Se já existe um JWT em cache apenas faz a atualização (refresh) dele.
                else
                {
                    try
                    {
                        _AppJwtToken = applicationAuthenticationHandler.GetJwtToken(_AppJwtToken);
                    }
                    catch (Exception ex)
                    {
                        _Logger.LogWarning(ex, "JWT refresh failed, authenticating with credentials.");
                        // The token is cleared before the retry so that, if the credential login
                        // also throws, the next call starts with a login instead of refreshing the
                        // failed token.
                        _AppJwtToken = null;
                        _AppJwtToken = applicationAuthenticationHandler.GetJwtToken(_AppName, _AppKey);
                    }
                }

                // This final guard makes sure callers never receive a blank token.
                if (string.IsNullOrWhiteSpace(_AppJwtToken))
                {
                    throw new UnauthorizedAccessException("AppJwtToken null or empty");
                }
                _Logger.LogTrace("Application authenticated.");
                return _AppJwtToken;
            }
        }
    }
}
