/*
 * Fetches the signing key XML from AuthenticationClient on first use and keeps it for later calls
 * on the same instance. GetSigningKey logs and rethrows any error from the client.
 */
using Authentication.Client;
using RENBETIX.Extensions.Authentication.Abstracts.Interfaces;
using Microsoft.Extensions.Logging;
using System;

namespace RENBETIX.Extensions.Authentication.Handlers
{
    internal class PublicSigningKeyGetHandler : IPublicSigningKeyGetHandler
    {
        /// <summary>
        /// The lock object is static, so first-time fetches are serialized across all instances,
        /// even though each instance keeps its own cached key.
        /// </summary>
        private static readonly object _LockInit = new object(); 

        #region private
        private readonly ILogger _Logger;
        private readonly AuthenticationClient _AuthenticationClient;
        private string _PublicKeyXMLString;
        #endregion

        #region public
        public PublicSigningKeyGetHandler(ILogger logger, AuthenticationClient authenticationClient)
        {
            _Logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _AuthenticationClient = authenticationClient ?? throw new ArgumentNullException(nameof(authenticationClient));
        }

        public string GetSigningKey()
        {
            _Logger.LogTrace($"Enter {nameof(PublicSigningKeyGetHandler)}.{nameof(GetSigningKey)} ...");
            try
            {
                return GetSigningKeyInternal();
            }
            catch (Exception ex)
            {
                var errMsg = "Error while executing.";
                _Logger.LogError(ex, errMsg);
                throw;
            }
            finally
            {
                _Logger.LogTrace($"Leave {nameof(PublicSigningKeyGetHandler)}.{nameof(GetSigningKey)}");
            }
        }
        #endregion

        #region private
        private string GetSigningKeyInternal()
        {

            InitIfRequired();

            return _PublicKeyXMLString;
        }

        private void InitIfRequired()
        { 
            lock(_LockInit)
            {
                // Only null triggers a fetch. If the client returns null, the next call tries
                // again, while any non-null string is kept for good.
                if(_PublicKeyXMLString == null)
                {
                    _PublicKeyXMLString = GetValidationCertFromAuthenticationService();
                }
            }
        }

        private string GetValidationCertFromAuthenticationService()
        {
            // Runs inside the lock, so other callers wait until this request finishes.
            var validationCert = _AuthenticationClient.GetValidationCert();
            _Logger.LogDebug($"{nameof(GetValidationCertFromAuthenticationService)}");
            return validationCert;
        }
        #endregion
    }
}
