/*
 * Wraps an injected identity-management client for reading, adding, editing and deleting MAT
 * entries, with argument checks before each remote call. The lookup catches every exception, logs
 * it and returns null. Add, edit and delete let client exceptions reach the caller. Each call goes
 * straight through to the same client instance, and this class keeps no state of its own.
 */
using IdentityManagement.Client;
using IdentityManagement.Service.NSwag;
using log4net;
using System;
using TS.Management.Lib.BusinessLayer.Interfaces;

namespace TS.Management.Lib.BusinessLayer.Services
{
    /// <summary>
    /// Service zur Kommunikation mit dem IDM-Webservice.
    /// </summary>
    public class IdentityManagementClientService : IIdentityManagementClientService
    {
        private static readonly ILog _Log = log4net.LogManager.GetLogger(typeof(IdentityManagementClientService));

        private readonly IdentityManagementClient _IdentityManagementClient;

        public IdentityManagementClientService(IdentityManagementClient idmClient)
        {
            _IdentityManagementClient = idmClient ?? throw new ArgumentNullException(nameof(idmClient));
        }

        /// <summary>
        /// Returns the client's result. If the client throws, the result is null, so callers cannot
        /// tell a failed call from a missing entry. The token is always sent with IsJWT set to
        /// true.
        /// </summary>
        public IdmDeviceIdentityModelV2 GetMATByToken(string matToken)
        {
            if (_IdentityManagementClient == null)
                throw new ArgumentNullException(nameof(_IdentityManagementClient));

            // A token that is only whitespace is rejected the same way as null, with
            // ArgumentNullException.
            if (string.IsNullOrWhiteSpace(matToken))
                throw new ArgumentNullException(nameof(matToken));

            try
            {
                return _IdentityManagementClient.GetMATByToken(matToken, IsJWT: true);
            }
            catch (Exception ex)
            {
                // The exception is logged at Fatal level and then swallowed, so execution reaches
                // the null return below.
                _Log.Fatal("GetMATByToken", ex);
            }
            return null;
        }
        /// <summary>
        /// Requires non-blank matToken, matType and accessToken. externalToken and description
        /// default to empty strings. The last argument to the client is always the constant false.
        /// Exceptions from the client are not caught here.
        /// </summary>
        public IdmDeviceIdentityModelV2 AddMAT(string accessToken, string matToken, string matType,
                                               string externalToken = "", string description = "")
        {
            if (_IdentityManagementClient == null)
                throw new ArgumentNullException(nameof(_IdentityManagementClient));
            if (string.IsNullOrWhiteSpace(matToken))
                throw new ArgumentNullException(nameof(matToken));
            if (string.IsNullOrWhiteSpace(matType))
                throw new ArgumentNullException(nameof(matType));
            if (string.IsNullOrWhiteSpace(accessToken))
                throw new ArgumentNullException(nameof(accessToken));

            return _IdentityManagementClient.AddMAT(accessToken, matToken, matType,
                externalToken, description, false);
        }

        /// <summary>
        /// Unlike AddMAT, matType is optional and is passed to the client as given, even when it is
        /// null.
        /// </summary>
        public IdmDeviceIdentityModelV2 EditMAT(string accessToken, string matToken, string matType = null,
                                         string externalToken = "", string description = "")
        {
            if (_IdentityManagementClient == null)
                throw new ArgumentNullException(nameof(_IdentityManagementClient));
            if (string.IsNullOrWhiteSpace(matToken))
                throw new ArgumentNullException(nameof(matToken));
            if (string.IsNullOrWhiteSpace(accessToken))
                throw new ArgumentNullException(nameof(accessToken));

            return _IdentityManagementClient.EditMAT(accessToken, matToken, matType, externalToken, description);
        }

        /// <summary>
        /// Takes no access token. The credentials used for the delete are whatever the wrapped
        /// client was built with.
        /// </summary>
        public void DeleteMAT(string matToken)
        {
            if (_IdentityManagementClient == null)
                throw new ArgumentNullException(nameof(_IdentityManagementClient));
            if (string.IsNullOrWhiteSpace(matToken))
                throw new ArgumentNullException(nameof(matToken));

            _IdentityManagementClient.DeleteMAT(matToken);
        }
    }
}
