/*
 * Logs a user on with fixed credentials: only one constant transfer token is accepted, and it
 * yields a user with Direct DataHub configuration. That user's auth token and mandant token come
 * from the DataHub settings rather than from identity management.
 */
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using Microsoft.Extensions.Options;
using System;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces.Enums;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces.Models;
using ZENVELIX.Erfassung.WebApp.V2.Settings;

namespace ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Services
{
    public class LogonAuthTokenService : ILogonService
    {
        /// <summary>
        /// Returned as is by GetLogonUrl; the string is a constant, not a resolved address.
        /// </summary>
        private static readonly string _DirectDataHubLogonUrl = "directDataHubLogonUrl";
        private static readonly string _DirectDataHubTransfertoken = "directDataHubTransferToken";
        private readonly IOptions<DataHubSettingsConfigModel> _DataHubSettings;

        public LogonAuthTokenService(IOptions<DataHubSettingsConfigModel> dataHubSettings)
        {
            _DataHubSettings = dataHubSettings ?? throw new ArgumentNullException(nameof(dataHubSettings));
        }

        /// <summary>
        /// Int32.MaxValue, so this service sets no practical limit on the auth cookie's validity.
        /// </summary>
        public int AuthCookieValidity => Int32.MaxValue;

        public string GetLogonUrl()
        {
            return _DirectDataHubLogonUrl;
        }

        public AuthUserModel GetAuthUser(string transfertoken)
        {
            if (string.IsNullOrWhiteSpace(transfertoken)) throw new ArgumentNullException(nameof(transfertoken));
            // Three outcomes: a blank token throws, a non-matching token returns null, and the
            // exact constant (compared case-sensitively) returns a user.
            if (transfertoken != _DirectDataHubTransfertoken) return null;

            return new AuthUserModel()
            {
                DataHubConfiguration = DataHubConfigurationEnum.Direct,
                AuthToken = _DataHubSettings.Value.AuthToken,
                IsJwt = false,
                MandantToken = _DataHubSettings.Value.MandantToken,
                HasWebAppService = true,
                SecurityroleModels = new SecurityroleModel[0],
                UserIdentity = "WebApp/*"
            };
        }

        public AuthUserModelValidationResult GetAuthUserModelFromJWT(string jwt)
        {
            throw new NotImplementedException();
        }
    }
}
