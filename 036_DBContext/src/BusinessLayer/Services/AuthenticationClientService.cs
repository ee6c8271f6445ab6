/*
 * Wraps an injected AuthenticationClient so callers get device authentication, the logon URL, JWT
 * exchange and the auth cookie validity through one service interface. The constructor rejects
 * null dependencies, and each method forwards to the client. Only AuthenticateMATV2 catches
 * failures; it logs them and returns null instead. The cookie validity is fetched from the client
 * on first read and kept in a static field, so every later instance reuses that first value.
 */
using Authentication.Client;
using RENBETIX.Extensions.Authentication.Abstracts.Interfaces;
using Microsoft.Extensions.Logging;
using System;
using TS.Management.Lib.BusinessLayer.Interfaces;

namespace TS.Management.Lib.BusinessLayer.Services
{
    public class AuthenticationClientService : IAuthenticationClientService
    {
        private readonly ILogger<AuthenticationClientService> _logger = null;
        private readonly AuthenticationClient _AuthClient = null;
        private readonly IJWTTokenValidateHandler _JwtValidateHandler = null;

        /// <summary>
        /// Static cache shared by all instances; null means the value has not been fetched yet.
        /// </summary>
        private static int? _AuthCookieValidity = null;
        public int AuthCookieValidity 
        {
            get 
            {
                if (_AuthCookieValidity == null) {
                    // The first read in the process triggers the remote lookup; later reads return
                    // the cached number without calling the client again.
                    InitAuthCookieValidity();
                }
                return _AuthCookieValidity.Value;
            }
        }


        public AuthenticationClientService(AuthenticationClient authClient, IJWTTokenValidateHandler jwtValidateHandler, ILogger<AuthenticationClientService> logger)
        {
            _AuthClient = authClient ?? throw new ArgumentNullException(nameof(authClient));
            _JwtValidateHandler = jwtValidateHandler ?? throw new ArgumentNullException(nameof(jwtValidateHandler));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }

        
        public string AuthenticateMATV2(string deviceAuthSecret, string mandantToken)
        {
            // Blank or whitespace-only arguments are rejected before the client is called, so no
            // request is sent for them.
            if (string.IsNullOrWhiteSpace(deviceAuthSecret)) {
                throw new ArgumentNullException("deviceAuthSecret");
            }
            if (string.IsNullOrWhiteSpace(mandantToken)) {
                throw new ArgumentNullException("mandantToken");
            }
            // Any exception from the client is logged and swallowed, so callers must treat a null
            // result as a failed authentication rather than expect an exception.
            try {
                return _AuthClient.AuthenticateMATV2(deviceAuthSecret, mandantToken);
            } catch (Exception ex) {
                _logger.LogError(ex, "AuthenticateMATV2");
            }
            return null;
        }

        public string GetAuthenticationLogonUrlV2()
        {
            return _AuthClient.GetAuthenticationLogonUrlV2();
        }

        public string GetJWTTokenV2(string transferToken)
        {
            if (_AuthClient == null) { 
                throw new ArgumentNullException(nameof(_AuthClient));
            }
            if (string.IsNullOrWhiteSpace(nameof(transferToken))) {
                throw new ArgumentNullException(nameof(transferToken));
            }
            return _AuthClient.GetJWTTokenV2(transferToken);        
        }

        /// <summary>
        /// Fills the static cache. A null returned by the client would leave the cache empty, and
        /// the getter would then throw on .Value.
        /// </summary>
        private void InitAuthCookieValidity() {
            _AuthCookieValidity = _AuthClient.GetAuthCookieValidity();
        }
    }
}
