/*
 * Supplies a fixed data hub configuration to DataHubClientService for the direct auth-token setup.
 * It overrides the two URL hooks of the base class so that both come from the bound
 * DataHubSettingsConfigModel instead of from the user. The base class receives the logger, HTTP
 * client factory, context accessor and mapper unchanged.
 */
using AutoMapper;
using RENBETIX.Extensions.DataHub.Services;
using DataHub.Service.NSwag;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System;
using System.Net.Http;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces.Models;
using ZENVELIX.Erfassung.WebApp.V2.Settings;

namespace ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Services
{
    public class DataHubAuthTokenClientService : DataHubClientService
    {
        #region Constructor

        public DataHubAuthTokenClientService(ILogger<DataHubClientService> logger, IHttpClientFactory httpClientFactory, IHttpContextAccessor httpContextAccessor, IMapper mapper, IOptions<DataHubSettingsConfigModel> dataHubSettings) : base(logger, httpClientFactory, httpContextAccessor, mapper)
        {
            _DataHubSettings = dataHubSettings ?? throw new ArgumentNullException(nameof(dataHubSettings));
        }

        #endregion Constructor

        #region Protected methods

        /// <summary>
        /// authUserModel is not read. The result always has exactly one entry: fromDataHubUrl when
        /// it is not blank, otherwise the configured DataHubServiceUrl. For example, null or "  "
        /// gives the configured URL.
        /// </summary>
        protected override string[] GetAllDataHubUrls(AuthUserModel authUserModel, string fromDataHubUrl = null)
        {
            string dataHubUrl;
            if (string.IsNullOrWhiteSpace(fromDataHubUrl))
            {
                dataHubUrl = _DataHubSettings.Value.DataHubServiceUrl;
            }
            else
            {
                dataHubUrl = fromDataHubUrl;
            }

            return new[] { dataHubUrl };
        }

        /// <summary>
        /// Always derived from the configured service URL, even when a caller passed a different
        /// fromDataHubUrl to the other hook.
        /// </summary>
        protected override string GetDataHubWebAppUrl()
        {
            string dataHubUrl = _DataHubSettings.Value.DataHubServiceUrl;

            return DataHubWebAppUrlResolverService.GetLocalDataHubWebAppUrl(dataHubUrl);
        }

        #endregion Protected methods

        #region Member variables

        private readonly IOptions<DataHubSettingsConfigModel> _DataHubSettings;

        #endregion Member variables
    }
}
