/*
 * Builds one lazily created Unity container and fills it with the application's service mappings,
 * so the first call to GetConfiguredContainer runs RegisterTypes and later calls return that same
 * container. When the authorize attribute reports the renbetix auth mode, RegisterTypes first
 * fills a Microsoft ServiceCollection with a named HttpClient that retries transient failures, the
 * authentication client and application authentication, then copies those registrations into the
 * Unity container. The authentication client's URL callback resolves its URL resolver from the
 * container returned by GetConfiguredContainer, which is this same container. The business
 * services are then mapped in Unity whatever the auth mode.
 */
using System;
using RENBETIX.Extensions;
using Unity;
using Unity.Injection;
using AutoMapper;
using ZK.Service.BusinessLayer.Interfaces;
using ZK.Service.BusinessLayer.Services;
using log4net.Repository.Hierarchy;
using ZK.Service.App_Start;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Http;
using Polly;
using Polly.Extensions.Http;
using System.Net.Http;
using System.Configuration;
using ZK.Service.BusinessLayer.Handlers;
using RENBETIX.Extensions.Authentication.Abstracts.Interfaces;
using Microsoft.Extensions.Logging;
using RENBETIX.Extensions.Logging;
using Unity.Microsoft.DependencyInjection;
using Authentication.Client;
using RENBETIX.Extensions.Authentication.Extensions;
using Authentication.Client.Models;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using ZK.Service.Extensions;
using ZK.Service.Attributes;
using static Authentication.Client.Extensions.ServiceCollectionExtensions;

namespace ZK.Service
{
    public static class UnityConfig 
    {
        /// <summary>
        /// Name of the HttpClient that carries the retry policy; asking an IHttpClientFactory for
        /// this name returns a client with that policy.
        /// </summary>
        public static string RenbetixHttpClientName = "RenbetixDefaultHttpClient";

        /// <summary>
        /// Lazy&lt;T&gt; built from a factory uses ExecutionAndPublication mode, so even concurrent
        /// first calls run RegisterTypes only once.
        /// </summary>
        private static Lazy<IUnityContainer> container = new Lazy<IUnityContainer>(() =>
        {
            var container = new UnityContainer();
            RegisterTypes(container);
            return container;
        });

        /// <summary>
        /// Accessing Value builds and registers the container on the first call and returns the
        /// cached instance afterwards.
        /// </summary>
        public static IUnityContainer GetConfiguredContainer()
        {
            return container.Value;
        }

        #region Unity Container

        /// <summary>
        /// Mappings made with RegisterType and no lifetime manager give a new instance on each
        /// resolve, while RegisterSingleton and RegisterInstance give one shared object.
        /// </summary>
        public static void RegisterTypes(IUnityContainer container)
        {
            // The object returned by GetMapper is registered as an instance, so every resolve of
            // its type gets that same object.
            container.RegisterInstance(AutoMapperConfig.GetMapper());

            var auth = new AuthorizeUserAttribute();
            // Outside renbetix mode, none of the authentication client, mandant handler or
            // identity management services are registered.
            if (auth.GetAuthMode() == AuthTypes.renbetix)
            {
                IServiceCollection serviceCollection = new ServiceCollection();
                var httpClientBuilder = serviceCollection.AddHttpClient(UnityConfig.RenbetixHttpClientName);
                // Requests sent through this named client go through the retry policy from
                // GetRetryPolicy.
                httpClientBuilder.AddPolicyHandler(GetRetryPolicy());

                // Reads the service token from appSettings, asks the URL resolver for the matching
                // service model and sets its trimmed ConnectionUrl as the authentication service
                // URL.
                serviceCollection.AddRENBETIXAuthenticationClient((serviceProvider, model) =>
                {
                    var identityManagementUrlResolverClientService = GetConfiguredContainer().Resolve<IIdentityManagementUrlResolverClientService>();
                    var idmServiceToken = ConfigurationManager.AppSettings["AuthenticationServiceServiceToken"];
                    var authServiceModel = identityManagementUrlResolverClientService.GetService(idmServiceToken);
                    // A null model or a blank ConnectionUrl stops with ArgumentNullException, so
                    // no empty URL reaches the client.
                    if (authServiceModel == null || String.IsNullOrWhiteSpace(authServiceModel.ConnectionUrl))
                    {
                        throw new ArgumentNullException(nameof(authServiceModel));
                    }
                    // The trimmed string must be an absolute URI, otherwise the Uri constructor
                    // throws UriFormatException.
                    Uri uri = new Uri(authServiceModel.ConnectionUrl.Trim());
                    model.AuthenticationServiceUrl = uri;
                });
                serviceCollection.AddRENBETIXAuthentication();
                // AppSettings returns null for a missing key, so AppKey or AppName is then null.
                serviceCollection.AddRENBETIXApplicationAuthentication(options =>
                {
                    options.AppKey = ConfigurationManager.AppSettings["AppKey"];
                    options.AppName = ConfigurationManager.AppSettings["AppName"];
                });
                // Copies the collection's registrations into the Unity container; the returned
                // provider is not kept, because services are resolved through Unity.
                serviceCollection.BuildServiceProvider(container);
                container.RegisterSingleton<IMandantResolveHandler, MandantResolveHandler>();
                container.RegisterSingleton<IAuthenticationClientService, AuthenticationClientService>();
                // The URL resolver used by the callback above is registered here, after the
                // callback is defined.
                container.RegisterType<IIdentityManagementUrlResolverClientService, IdentityManagementUrlResolverClientService>();
                container.RegisterType<IIdentityManagementClientService, IdentityManagementClientService>();
            }               
            
            container.RegisterType<Microsoft.Extensions.Logging.ILogger, Log4NetLegacyLoggerService>();
            container.RegisterType<IDataHubClientService, DataHubClientService>();
            container.RegisterType<IDBContextFactory, DBContextFactory>();
            container.RegisterType<IZKService, ZKService>();
            container.RegisterType<ISystemService, SystemService>();

            container.RegisterType<ISondertagService, SondertagService>();
            
            container.RegisterType<IMandantService, MandantService>();
            container.RegisterType<IKalenderService, KalenderService>();
            container.RegisterType<IZeitzoneService, ZeitzoneService>();
            container.RegisterType<IZeitlinieService, ZeitlinieService>();

            container.RegisterType<IEinganggruppeService, EinganggruppeService>();
            container.RegisterType<ITuercontrollerService, TuercontrollerService>();
            container.RegisterType<IEingangService, EingangService>();
            container.RegisterType<IBetriebsmodusService, BetriebsmodusService>();

            container.RegisterType<IZutrittsprofilService, ZutrittsprofilService>();
            container.RegisterType<IZutrittsprofilEingangZeitzoneService, ZutrittsprofilEingangZeitzoneService>();
            container.RegisterType<IPersonService, PersonService>();
            container.RegisterType<IPersonZutrittsprofilService, PersonZutrittsprofilService>();
            container.RegisterType<IZutrittBerechtigungService, ZutrittBerechtigungService>();
            container.RegisterType<IEreignisService, EreignisService>();
            container.RegisterType<IRsaKeyVerwaltungService, RsaKeyVerwaltungService>();

            container.RegisterType<IBerechtigungsprofilService, BerechtigungsprofilService>();
            container.RegisterType<IEingangEinganggruppeService, EingangEinganggruppeService>();
            container.RegisterType<IVerwaltungsbereichService, VerwaltungsbereichService>();
            container.RegisterType<IVerwaltungsbereichEingangService, VerwaltungsbereichEingangService>();
            container.RegisterType<IKreuzschliessplanService, KreuzschliessplanService>();

            container.RegisterType<ITuercontrollerTypCategorieService, TuercontrollerTypCategorieService>();
            container.RegisterType<ITuercontrollerBerechtigungprofilHistoryService, TuercontrollerBerechtigungprofilHistoryService>();
            container.RegisterType<IGeraeteSyncService, GeraeteSyncService>();
            container.RegisterType<IKFSAusweisInfoService, DORDALIXAusweisInfoService>();
            container.RegisterType<ITuercontrollerStatusService, TuercontrollerStatusService>();
            container.RegisterType<IImportEventsService, ImportEventsService>();
            // The fully qualified names keep this mapping apart from the IImportEventsService
            // mapping on the line above, which names a different interface.
            container.RegisterType<RENBETIX.Extensions.Abstracts.Interfaces.IImportEventsService, RENBETIX.Extensions.Services.ImportEventsService>();

            container.RegisterType<IAnwesenheitsbereichService, AnwesenheitsbereichService>();
            container.RegisterType<IAnwesenheitService, AnwesenheitService>();
            container.RegisterType<IAnlageneinstellungService, AnlageneinstellungService>();
            container.RegisterType<IPersonOfflineeinstellungService, PersonOfflineeinstellungService>();
            container.RegisterType<IBesuchService, BesuchService>();
        }

        /// <summary>
        /// HandleTransientHttpError covers HttpRequestException, 5xx and 408 responses; waits grow
        /// as 2 to the power of the attempt, giving 2, 4 and 8 seconds, so up to four tries and 14
        /// seconds of waiting.
        /// </summary>
        private static IAsyncPolicy<HttpResponseMessage> GetRetryPolicy()
        {
            return HttpPolicyExtensions
              .HandleTransientHttpError()
              .WaitAndRetryAsync(3, retryAttempt => TimeSpan.FromSeconds(Math.Pow(2, retryAttempt)));
        }

        #endregion
    }
}
