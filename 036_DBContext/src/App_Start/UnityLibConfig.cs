/*
 * Builds one shared Unity container for the library. It binds the business-service interfaces to
 * their implementations and bridges a Microsoft dependency-injection service collection into the
 * container, so HTTP client and authentication registrations made there also resolve through
 * Unity. GetConfiguredContainer creates the container lazily and fills it with RegisterTypes. A
 * named HttpClient gets a Polly retry policy, and the resulting IHttpClientFactory is registered
 * as an instance.
 */
using System;
using System.Net.Http;
using Authentication.Client.Extensions;
using RENBETIX.Extensions.Authentication.Extensions;
using RENBETIX.Extensions.Logging;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Polly;
using Polly.Extensions.Http;
using TS.Management.Lib.BusinessLayer.Interfaces;
using TS.Management.Lib.BusinessLayer.Services;
using TS.Management.Lib.HttpClientBuilders;
using Unity;
using Unity.Microsoft.DependencyInjection;
using IServiceProvider = System.IServiceProvider;

namespace TS.Management.Lib.App_Start;

public class UnityLibConfig
{
    /// <summary>
    /// Name of the retrying HttpClient; callers pass the same string to
    /// IHttpClientFactory.CreateClient to get that configuration.
    /// </summary>
    public static string RenbetixHttpClientName = "RenbetixDefaultHttpClient";
    
    #region UnityContainer Initialization

    /// <summary>
    /// Lazy in its default thread-safe mode runs the factory once, so concurrent first callers
    /// share one container.
    /// </summary>
    private static readonly Lazy<IUnityContainer> _Container =
        new Lazy<IUnityContainer>(
            () =>
            {
                var container = new UnityContainer();
                RegisterTypes(container);

                return container;
            });

    public static IUnityContainer GetConfiguredContainer() => _Container.Value;

    public static void RegisterTypes(IUnityContainer container)
    {
        container.RegisterType<IDBContextFactory, DBContextFactory>();
        container.RegisterType<IClientFactoryService, ClientFactoryService>();

        // Services registrieren:
        container.RegisterSingleton<IAuthenticationClientService, AuthenticationClientService>();
        container.RegisterType<IIdentityManagementClientService, IdentityManagementClientService>();
        container.RegisterType<IIdentityManagementUrlResolverClientService,
            IdentityManagementUrlResolverClientService>();
        container.RegisterType<IHardwareService, HardwareService>();
        container.RegisterType<IEntranceService, EntranceService>();
        container.RegisterType<ISelectListService, SelectListService>();
        container.RegisterType<IMetaInfoService, MetaInfoService>();
        container.RegisterType<IRegisterDeviceService, RegisterDeviceService>();

        // Unity Injections
        container.RegisterType<ILogger, Log4NetLegacyLoggerService>();
        var services = new ServiceCollection();

        //Retry Policy
        services.AddHttpClient(RenbetixHttpClientName)
            .AddPolicyHandler(GetRetryPolicy());

        // Und RENBETIX Services
        services.AddRENBETIXAuthentication();
        services.AddRENBETIXAuthenticationClients<AuthenticationHttpClientBuilder, HttpClientHandler>();

        // BuildServiceProvider(container) from Unity.Microsoft.DependencyInjection hands the
        // collection's registrations to the Unity container. IHttpClientFactory can only be
        // resolved after this step, so the registration below has to stay after it.
        var provider = services.BuildServiceProvider(container);

        container.RegisterInstance(provider.GetService<IHttpClientFactory>());
    }

    /// <summary>
    /// Retries responses that Polly treats as transient (HttpRequestException, 5xx and 408) up to
    /// three times, waiting 2^attempt seconds: 2, 4 and then 8 seconds. That adds up to 14 seconds
    /// of waiting before the last failure is returned.
    /// </summary>
    private static IAsyncPolicy<HttpResponseMessage> GetRetryPolicy()
    {
        return HttpPolicyExtensions
            .HandleTransientHttpError()
            .WaitAndRetryAsync(3, retryAttempt => TimeSpan.FromSeconds(Math.Pow(2, retryAttempt)));
    }

    #endregion
}
