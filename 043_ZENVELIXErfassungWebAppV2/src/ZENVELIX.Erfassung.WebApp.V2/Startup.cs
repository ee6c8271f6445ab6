using Authentication.Client.Extensions;
using IdentityManagement.Client.Interfaces;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Authorization;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using RENBETIX.Extensions.Authentication.Extensions;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces.Enums;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Services;
using ZENVELIX.Erfassung.WebApp.V2.Config;
using ZENVELIX.Erfassung.WebApp.V2.Handler;
using ZENVELIX.Erfassung.WebApp.V2.HttpClientBuilders;
using ZENVELIX.Erfassung.WebApp.V2.Settings;

namespace ZENVELIX.Erfassung.WebApp.V2
{
    public class Startup
    {
        public const string RenbetixHttpClientName = "RenbetixHttpClient";

        public const string WebLogConfigName = "Web.log.config";

        #region Constructor

        public Startup(IConfiguration configuration)
        {
            Configuration = configuration;
        }

        #endregion Constructor

        public IConfiguration Configuration { get; }

        #region Public methods

        public void ConfigureServices(IServiceCollection services)
        {
            services.Configure<AppSettingsConfigModel>(Configuration.GetSection("AppSettings"));
            services.Configure<DataHubSettingsConfigModel>(Configuration.GetSection("DataHubSettings"));
            services.Configure<EndpointSettingsConfigModel>(Configuration.GetSection("EndpointSettings"));

            services.AddHttpClient(RenbetixHttpClientName);
            services.AddHttpContextAccessor();
            services.AddAutoMapper(typeof(AutoMapperConfig));
            services.AddControllers(options => options.Filters.Add(new AuthorizeFilter()));

            services.AddScoped<IIdentityManagementClientService, IdentityManagementClientService>();
            services.AddScoped<IBuchungService, BuchungService>();
            services.AddScoped<IAppSettingsService, AppSettingsService>();
            services.AddScoped<ILoggingService, LoggingService>();
            services.AddScoped<IFehlzeitAntragService, FehlzeitAntragService>();
            services.AddScoped<IZEProfilService, ZEProfilService>();
            services.AddSingleton<IZWErfassungSecurityRoleDefinitionService, ZWErfassungSecurityRoleDefinitionService>();

            DataHubSettingsConfigModel dataHubSettings = Configuration.GetSection("DataHubSettings").Get<DataHubSettingsConfigModel>() ?? new DataHubSettingsConfigModel();
            if (dataHubSettings.DataHubConfiguration == DataHubConfigurationEnum.Direct)
            {
                services.AddAuthentication("AuthToken")
                    .AddScheme<AuthenticationSchemeOptions, AuthTokenAuthenticationHandler>("AuthToken", null);
                services.AddScoped<ILogonService, LogonAuthTokenService>();
                services.AddScoped<IDataHubClientService, DataHubAuthTokenClientService>();
            }
            else
            {
                AppSettingsConfigModel appSettings = Configuration.GetSection("AppSettings").Get<AppSettingsConfigModel>() ?? new AppSettingsConfigModel();

                services.AddSingleton<ILogger>(sp => sp.GetRequiredService<ILoggerFactory>().CreateLogger("RENBETIX"));
                services.AddRENBETIXAuthentication();
                services.AddRENBETIXAuthenticationClient((sp, model) => model.AuthenticationServiceUrl = new Uri(appSettings.AuthenticationServiceConnectionUrl));

                services.AddAuthentication("Jwt")
                    .AddScheme<AuthenticationSchemeOptions, JwtAuthenticationHandler>("Jwt", null);
                services.AddScoped<IIdentityManagementHttpClientBuilder, IdentityManagementHttpClientBuilder>();
                services.AddScoped<IAuthenticationClientService, AuthenticationClientService>();
                services.AddScoped<ILogonService, LogonJwtService>();
                services.AddScoped<IDataHubClientService, DataHubJwtClientService>();
            }
        }

        public void Configure(IApplicationBuilder app, IWebHostEnvironment env)
        {
            if (env.IsDevelopment())
            {
                app.UseDeveloperExceptionPage();
            }

            app.UseRouting();
            app.UseAuthentication();
            app.UseAuthorization();
            app.UseEndpoints(endpoints => endpoints.MapControllers());
        }

        #endregion Public methods
    }
}
