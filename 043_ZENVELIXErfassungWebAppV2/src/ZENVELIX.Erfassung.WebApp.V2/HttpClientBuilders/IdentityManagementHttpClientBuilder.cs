using IdentityManagement.Client.Interfaces;
using Microsoft.Extensions.Options;
using RENBETIX.Extensions.ClientCore.HttpClientBuilder;
using ZENVELIX.Erfassung.WebApp.V2.Settings;

namespace ZENVELIX.Erfassung.WebApp.V2.HttpClientBuilders
{
    /// <summary>
    /// Sets the IdentityManagement url on the HttpClient of the IdentityManagement clients
    /// </summary>
    public class IdentityManagementHttpClientBuilder : BaseHttpClientBuilder, IIdentityManagementHttpClientBuilder
    {
        public IdentityManagementHttpClientBuilder(IOptions<AppSettingsConfigModel> appSettings)
        {
            if (appSettings == null) throw new ArgumentNullException(nameof(appSettings));

            OnCustomizeFunc = (serviceProvider, httpClient, baseConfiguration) =>
            {
                baseConfiguration.BaseAddress = appSettings.Value.IdentityManagementServiceConnectionUrl;
                return baseConfiguration;
            };
        }
    }
}
