/*
 * Looks up DataHub endpoints through the identity management service, filling in the base class's
 * two URL hooks. Hub URLs are normally the connection URLs of all services in a fixed category
 * registered for the user's mandant, but a caller-supplied URL replaces that lookup completely.
 * The web app URL is found by a service token from the app settings.
 */
using DataHub.Service.NSwag;
using IdentityManagement.Service.NSwag;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System;
using System.Linq;
using System.Net.Http;
using AutoMapper;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces.Models;
using ZENVELIX.Erfassung.WebApp.V2.Settings;

namespace ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Services
{
    public class DataHubJwtClientService : DataHubClientService
    {
        /// <summary>
        /// The category name under which DataHub services are registered in identity management.
        /// </summary>
        private static readonly string _DataHubServiceCategory = "DataHub.Default.Category";
        private readonly IOptions<AppSettingsConfigModel> _AppSettings;
        private readonly IIdentityManagementClientService _IdentityManagementClientService;

        public DataHubJwtClientService(ILogger<DataHubClientService> logger, IHttpClientFactory httpClientFactory, IHttpContextAccessor httpContextAccessor, IMapper mapper,
            IIdentityManagementClientService identityManagementClientService, IOptions<AppSettingsConfigModel> appSettings) : base(logger, httpClientFactory, httpContextAccessor, mapper)
        {
            _AppSettings = appSettings ?? throw new ArgumentNullException(nameof(appSettings));
            _IdentityManagementClientService = identityManagementClientService ?? throw new ArgumentNullException(nameof(identityManagementClientService));
        }

        protected override string[] GetAllDataHubUrls(AuthUserModel authUserModel, string fromDataHubUrl = null)
        {
            string[] dataHubUrls = new string[0];
            // A non-blank fromDataHubUrl skips identity management entirely and becomes the only
            // URL returned.
            if (string.IsNullOrWhiteSpace(fromDataHubUrl))
            {
                // Called with the user's AuthToken as the JWT, so a blank token or mandant token
                // throws before any request is made.
                IdmServiceModel[] dataHubServiceModels = _IdentityManagementClientService.GetServicesByCategoryForMandantV2(authUserModel.AuthToken, _DataHubServiceCategory, authUserModel.MandantToken);
                if (dataHubServiceModels == null || dataHubServiceModels.Length == 0)
                {
                    _Log.LogError("No DataHubUrls found in IDM for Mandant '" + authUserModel.MandantToken + "'.");
                    // Logs and throws when nothing is registered, so this path never hands an
                    // empty list to the base class.
                    throw new ArgumentNullException(nameof(dataHubServiceModels));
                }
                // Yields one URL per service model, in the order identity management returned
                // them.
                dataHubUrls = dataHubServiceModels.Select(u => u.ConnectionUrl).ToArray();
            }
            else
            {
                dataHubUrls = new string[] { fromDataHubUrl };
            }
            return dataHubUrls;
        }

        protected override string GetDataHubWebAppUrl()
        {
            string dataHubWebAppUrl = _IdentityManagementClientService.GetServiceUrlByToken(_AppSettings.Value.DataHubWebAppServiceToken);
            // Removes every trailing slash, so "base/api//" becomes "base/api". A null or blank
            // result is returned unchanged.
            if (!string.IsNullOrWhiteSpace(dataHubWebAppUrl)) dataHubWebAppUrl = dataHubWebAppUrl.TrimEnd('/');
            return dataHubWebAppUrl;
        }
    }
}
