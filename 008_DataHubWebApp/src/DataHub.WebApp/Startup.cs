using Authentication.Client.Extensions;
using DataHub.WebApp.AuthenticationHandler;
using DataHub.WebApp.BusinessLayer.Interfaces;
using DataHub.WebApp.BusinessLayer.Services;
using DataHub.WebApp.Config;
using DataHub.WebApp.HttpClientBuilders;
using DataHub.WebApp.Settings;
using IdentityManagement.Client.Extensions;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using RENBETIX.Extensions.Authentication.Extensions;
using RENBETIX.Extensions.Cookies;
using RENBETIX.Extensions.HttpContext.Extensions;
using RENBETIX.Extensions.UserProfile.Extensions;
using RENBETIX.Extensions.UserProfile.Middlewares;
using System;
using System.Net.Http;

namespace DataHub.WebApp
{
    public class Startup
    {
        #region Public Felder

        public const string RenbetixHttpClientName = "RenbetixDefaultHttpClient";

        public const string AuthTokenAuthenticationScheme = "AuthToken";
        public const string JwtCookieAuthenticationScheme = "JwtCookie";
        public const string ApiAuthTokenAuthenticationScheme = "ApiAuthToken";
        public const string ApiJwtAuthenticationScheme = "ApiJwt";

        #endregion Public Felder

        #region Public Konstruktoren

        public Startup(IConfiguration configuration)
        {
            Configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
        }

        #endregion Public Konstruktoren

        #region Public Eigenschaften

        public IConfiguration Configuration { get; }

        #endregion Public Eigenschaften

        #region Public Methoden

        public void ConfigureServices(IServiceCollection services)
        {
            var dataHubSettingsSection = Configuration.GetSection(nameof(DataHubSettings));
            var dataHubSettings = dataHubSettingsSection.Get<DataHubSettings>() ?? new DataHubSettings();
            var isAuthTokenMode = !string.IsNullOrWhiteSpace(dataHubSettings.AuthToken) && !string.IsNullOrWhiteSpace(dataHubSettings.MandantToken);

            services.Configure<DataHubSettings>(dataHubSettingsSection);
            services.Configure<ServiceTokenSettings>(Configuration.GetSection(nameof(ServiceTokenSettings)));
            services.Configure<Microsoft.AspNetCore.Builder.CookiePolicyOptions>(CookiePolicies.SetupCookiePolicy);

            services.AddHttpClient(RenbetixHttpClientName);
            services.AddHttpContextAccessor();
            services.AddAutoMapper(typeof(AutoMapperConfig));
            services.AddControllersWithViews();

            services.AddSingleton<ILogger>(sp => sp.GetRequiredService<ILoggerFactory>().CreateLogger("RENBETIX"));
            services.AddRENBETIXAuthentication();
            services.AddRENBETIXAuthenticationClient((sp, model) =>
                model.AuthenticationServiceUrl = new Uri(sp.GetRequiredService<IIdentityManagementUrlResolverClientService>().GetAuthenticationServiceUrl()));

            services.AddSingleton<IIdentityManagementUrlResolverClientService, IdentityManagementUrlResolverClientService>();
            services.AddScoped<IIdentityManagementClientService, IdentityManagementClientService>();
            services.AddRENBETIXIdentityManagementClients<IdentityManagementHttpClientBuilder, HttpClientHandler>();
            services.AddRENBETIXExtensionsHttpContext();
            services.AddRENBETIXExtensionsUserProfile();
            services.AddScoped<IDataHubSecurityRoleDefinitionService, DataHubSecurityRoleDefinitionService>();

            if (isAuthTokenMode)
            {
                services.AddScoped<IDataHubClientService, DataHubAuthTokenClientService>();
            }
            else
            {
                services.AddScoped<IDataHubClientService, DataHubJwtClientService>();
            }

            services.AddAuthentication(isAuthTokenMode ? AuthTokenAuthenticationScheme : JwtCookieAuthenticationScheme)
                .AddScheme<AuthenticationSchemeOptions, AuthTokenAuthenticationHandler>(AuthTokenAuthenticationScheme, null)
                .AddScheme<AuthenticationSchemeOptions, JwtCookieAuthenticationHandler>(JwtCookieAuthenticationScheme, null)
                .AddScheme<AuthenticationSchemeOptions, ApiAuthTokenAuthenticationHandler>(ApiAuthTokenAuthenticationScheme, null)
                .AddScheme<AuthenticationSchemeOptions, ApiJwtAuthenticationHandler>(ApiJwtAuthenticationScheme, null);

            services.AddAuthorization(options =>
            {
                options.FallbackPolicy = new AuthorizationPolicyBuilder().RequireAuthenticatedUser().Build();
            });
        }

        public void Configure(IApplicationBuilder app)
        {
            app.UseExceptionHandler("/Home/Error");
            app.UseStatusCodePagesWithReExecute("/Home/Error", "?statusCode={0}");
            app.UseCookiePolicy();

            app.UseRouting();

            app.UseAuthentication();
            app.UseMiddleware<SecurityRoleMiddleware>();
            app.UseAuthorization();

            app.UseEndpoints(endpoints =>
            {
                endpoints.MapControllerRoute("default", "{controller=Home}/{action=Index}/{id?}");
            });
        }

        #endregion Public Methoden
    }
}
