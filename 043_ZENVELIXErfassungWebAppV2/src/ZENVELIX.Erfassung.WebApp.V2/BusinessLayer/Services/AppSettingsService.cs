/*
 * Builds the settings object the browser client asks for by combining three sources on each call:
 * the log level from the logging service, the API base URL from the bound endpoint options, and
 * the auth cookie validity from the logon service. AppSettingsController is its only caller shown
 * here.
 */
using System;
using Microsoft.Extensions.Options;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces.Models;
using ZENVELIX.Erfassung.WebApp.V2.Settings;

namespace ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Services
{
    public class AppSettingsService : IAppSettingsService
    {
        #region Constructor

        public AppSettingsService(IOptions<EndpointSettingsConfigModel> appSettings, ILoggingService loggingService,
            ILogonService logonService)
        {
            // All three dependencies are required, so a missing registration fails at construction
            // rather than on the first request.
            _AppSettings = appSettings ?? throw new ArgumentNullException(nameof(appSettings));
            _LoggingService = loggingService ?? throw new ArgumentNullException(nameof(loggingService));
            _LogonService = logonService ?? throw new ArgumentNullException(nameof(logonService));
        }

        #endregion Constructor

        #region Public methods

        /// <summary>
        /// A new model is created on every call, and _AppSettings.Value is read each time. Callers
        /// never share an instance.
        /// </summary>
        public AppSettingsModel GetAppSettings()
        {
            AppSettingsModel result = new AppSettingsModel();

            result.LogLevel = _LoggingService.GetLogLevel();
            result.ApiBaseUrl = _AppSettings.Value.ApiBaseUrl;
            result.AuthCookieValidity = _LogonService.AuthCookieValidity;

            return (result);
        }

        #endregion Public methods

        #region Member variables

        private readonly ILoggingService _LoggingService;

        private readonly IOptions<EndpointSettingsConfigModel> _AppSettings;

        private readonly ILogonService _LogonService;

        #endregion Member variables
    }
}
