/*
 * Builds the link to the absence request page of the ZW management web app for one person. The web
 * app's base URL comes from identity management through a service token in the app settings.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces;
using ZENVELIX.Erfassung.WebApp.V2.Settings;

namespace ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Services
{
    public class FehlzeitAntragService : IFehlzeitAntragService
    {
        private readonly ILogger<FehlzeitAntragService> _Logger;
        private readonly IIdentityManagementClientService _IdentityManagementClientService;
        /// <summary>
        /// Read once in the constructor, so a change to the setting takes effect only for new
        /// instances.
        /// </summary>
        private readonly string _ZWManagementWebAppServiceToken;
        private const string RelativePathFehlzeitAntrag = "Arbeitskalender/FehlzeitAntrag";


        public FehlzeitAntragService(ILogger<FehlzeitAntragService> logger, IOptions<AppSettingsConfigModel> appSettings,
            IIdentityManagementClientService identityManagementClientService)
        {
            _Logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _IdentityManagementClientService = identityManagementClientService ?? throw new ArgumentNullException(nameof(identityManagementClientService));
            _ZWManagementWebAppServiceToken = appSettings.Value.ZWManagementWebAppServiceToken;
        }

        /// <summary>
        /// Looks up the base URL on every call and throws instead of returning a partial link when
        /// the lookup yields nothing.
        /// </summary>
        public string GetAntragUrl(string personToken)
        {
            if (string.IsNullOrWhiteSpace(personToken)) throw new ArgumentNullException(nameof(personToken));
            string serviceUrlByToken = _IdentityManagementClientService.GetServiceUrlByToken(_ZWManagementWebAppServiceToken);
            if (string.IsNullOrWhiteSpace(serviceUrlByToken))
            {
                this._Logger.LogError("Cant get zw mangement webApp url for service token '" + _ZWManagementWebAppServiceToken + "'");
                throw new Exception("Cant get zw mangement webApp url");
            }

            // Makes sure exactly one slash joins the base and the relative path: "base" and
            // "base/" both become "base/Arbeitskalender/FehlzeitAntrag?persontoken=P1" for person
            // "P1".
            if (!serviceUrlByToken.EndsWith("/"))
            {
                serviceUrlByToken += "/";
            }
            string url = serviceUrlByToken + RelativePathFehlzeitAntrag + "?persontoken=" + personToken;
            return url;
        }
    }
}
