using Authentication.Client.Extensions;
using DataHub.Database;
using DataHub.Database.DBContext;
using DataHub.Service.AuthenticationHandler;
using DataHub.Service.BusinessLayer.Handlers;
using DataHub.Service.BusinessLayer.Interfaces;
using DataHub.Service.BusinessLayer.Services;
using DataHub.Service.Filters;
using DataHub.Service.Settings;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using RENBETIX.Extensions.Authentication.Abstracts.Interfaces;
using RENBETIX.Extensions.Authentication.AuthenticationHandler;
using RENBETIX.Extensions.Authentication.Extensions;
using RENBETIX.Extensions.Notification.Abstracts;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataHub.Service
{
    public class Startup
    {
        #region Konstanten

        public const string ConnectionStringName = "DataHubDatabase";
        public const string JwtSchemeName = "Jwt";
        public const string DefaultSchemeName = "JwtOrAuthToken";

        #endregion

        public Startup(IConfiguration configuration)
        {
            Configuration = configuration;
        }

        public IConfiguration Configuration { get; }

        public void ConfigureServices(IServiceCollection services)
        {
            services.AddSingleton<ILogger>(sp => sp.GetRequiredService<ILoggerFactory>().CreateLogger("RENBETIX"));

            #region Settings
            services.Configure<List<CleanUpSettings>>(Configuration.GetSection(nameof(CleanUpSettings)));
            services.Configure<CorsSettings>(Configuration.GetSection(nameof(CorsSettings)));
            var corsSettings = Configuration.GetSection(nameof(CorsSettings)).Get<CorsSettings>() ?? new CorsSettings();
            #endregion

            #region Datenbank
            services.AddDataHubDatabaseSqlite(Configuration.GetConnectionString(ConnectionStringName));
            #endregion

            #region Authentication
            services.AddRENBETIXAuthenticationClient((serviceProvider, model) =>
            {
                model.AuthenticationServiceUrl = new Uri(Configuration["AuthenticationServiceUrl"]);
            });
            services.AddRENBETIXAuthentication();
            services.AddSingleton<IMandantResolveHandler, MandantResolveHandler>();
            services.AddScoped<IAuthenticationClientService, AuthenticationClientService>();
            services.AddScoped<IIdentityManagementClientService, IdentityManagementClientService>();

            services.AddAuthentication(DefaultSchemeName)
                .AddPolicyScheme(DefaultSchemeName, DefaultSchemeName, options =>
                {
                    options.ForwardDefaultSelector = context =>
                        context.Request.Headers.ContainsKey(AuthTokenAuthenticationHandler.HeaderName)
                            ? AuthTokenAuthenticationHandler.SchemeName
                            : JwtSchemeName;
                })
                .AddScheme<AuthenticationSchemeOptions, AuthTokenAuthenticationHandler>(AuthTokenAuthenticationHandler.SchemeName, null)
                .AddScheme<AuthenticationSchemeOptions, JWTAuthenticationHandler>(JwtSchemeName, null);

            services.AddAuthorization(options =>
            {
                options.FallbackPolicy = new AuthorizationPolicyBuilder().RequireAuthenticatedUser().Build();
                options.AddIsScriptMATSystemPolicy();
            });
            #endregion

            services.AddCors(options =>
            {
                options.AddDefaultPolicy(policy => policy
                    .WithOrigins((corsSettings.AllowedOrigins ?? Enumerable.Empty<string>()).ToArray())
                    .AllowAnyHeader()
                    .AllowAnyMethod()
                    .AllowCredentials());
            });

            services.AddScoped<IDataHubService, DataHubService>();
            services.AddSignalR();
            services.AddControllers(options => options.Filters.Add<CustomExceptionFilter>())
                .AddJsonOptions(options => options.JsonSerializerOptions.PropertyNamingPolicy = null);
        }

        public void Configure(IApplicationBuilder app, IWebHostEnvironment env)
        {
            using (var scope = app.ApplicationServices.CreateScope())
            {
                scope.ServiceProvider.GetRequiredService<DataHubDBContext>().Database.Migrate();
            }

            if (env.IsDevelopment())
            {
                app.UseDeveloperExceptionPage();
            }

            app.UseRouting();
            app.UseCors();
            app.UseAuthentication();
            app.UseAuthorization();

            app.UseEndpoints(endpoints =>
            {
                endpoints.MapControllers();
                endpoints.MapHub<NotificationHub>("/" + GlobalConst.NotificationHubEndpointName).AllowAnonymous();
            });
        }
    }
}
