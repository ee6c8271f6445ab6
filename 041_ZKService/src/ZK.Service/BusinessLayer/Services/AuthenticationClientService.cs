/*
 * Exchanges an auth token for a JWT by calling the authentication client, using the application's
 * own cached JWT as credential. The constructor requires all three dependencies and logs a trace
 * entry. GetJWTFromAuthToken fetches the cached application JWT through GetJwtToken on every call
 * and passes it, together with the auth token, to GetJWTFromAuthTokenV2.
 */
using Authentication.Client;
using RENBETIX.Extensions.Authentication.Abstracts.Interfaces;
using log4net;
using Microsoft.Extensions.Logging;
using System;
using ZK.Service.BusinessLayer.Interfaces;

namespace ZK.Service.BusinessLayer.Services
{
    public class AuthenticationClientService : IAuthenticationClientService
    {
        private readonly ILogger _Logger;
        private readonly AuthenticationClient _AuthenticationClient;
        private readonly IApplicationAuthenticationGetCachedJwtHandler _ApplicationAuthenticationJwtCacheHandler;

        public AuthenticationClientService(
            ILogger logger,
            AuthenticationClient authenticationClient,
            IApplicationAuthenticationGetCachedJwtHandler applicationAuthenticationJwtCacheHandler)
        {
            this._Logger = logger ?? throw new ArgumentNullException(nameof(logger));
            this._AuthenticationClient = authenticationClient ?? throw new ArgumentNullException(nameof(this._AuthenticationClient));
            this._ApplicationAuthenticationJwtCacheHandler = applicationAuthenticationJwtCacheHandler ?? throw new ArgumentNullException(nameof(applicationAuthenticationJwtCacheHandler));

            this._Logger.LogTrace(nameof(AuthenticationClientService));
        }

        /// <summary>
        /// Obsolete without a message or error flag, so callers get a compiler warning but the call
        /// still works.
        /// </summary>
        [Obsolete]
        public string GetJWTFromAuthToken(string authToken)
        {
            return _AuthenticationClient.GetJWTFromAuthTokenV2(this.GetJwtToken(), authToken);
        }

        /// <summary>
        /// Reads from the cache handler on each call; this class keeps no token of its own.
        /// </summary>
        private string GetJwtToken()
        {
            this._Logger.LogTrace("IApplicationAuthenticationGetJwtHandler.GetJwtToken ...");
            return this._ApplicationAuthenticationJwtCacheHandler.GetCachedJwt();
        }
    }
}
