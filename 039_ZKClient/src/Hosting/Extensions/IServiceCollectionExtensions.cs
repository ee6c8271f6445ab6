/*
 * Registers the ZK client classes with the dependency injection container so that all of them
 * share one builder type and one handler type chosen by the caller. The public entry point maps
 * the builder interface to the caller's concrete builder with scoped lifetime. It then passes that
 * interface, not the concrete type, to a private helper together with the handler type. The helper
 * registers each client through AddHttpClientWithBuilder, using the client class as both service
 * and implementation type. The same collection that was passed in is returned, so setup calls can
 * be chained.
 */
using RENBETIX.Extensions.ClientCore.Extensions;
using Microsoft.Extensions.DependencyInjection;
using System.Net.Http;

namespace ZK.Client.Extensions
{
    /// <summary>
    /// DI extension for Clients
    /// </summary>
    public static class IServiceCollectionExtensions
    {
        /// <summary>
        /// DI extensions for Clients
        /// </summary>
        /// <typeparam name="THttpClientBuilder">custom http client builder to build HttpClient for every single client call</typeparam>
        /// <typeparam name="THttpClientHandler">custom client handler for client</typeparam>
        /// <param name="services">ServiceCollection injection from Microsoft</param>
        public static IServiceCollection AddRENBETIXZkClients<THttpClientBuilder, THttpClientHandler>(this IServiceCollection services)
            where THttpClientBuilder : class, Interfaces.IZKClientCoreHttpClientBuilder
            where THttpClientHandler : HttpClientHandler
        {
            // Scoped lifetime gives one builder instance per DI scope, for example one per request
            // in ASP.NET Core. Anything that resolves the interface within that scope receives the
            // same instance.
            services.AddScoped<Interfaces.IZKClientCoreHttpClientBuilder, THttpClientBuilder>();

            // The interface is passed as the builder type argument, so the concrete
            // THttpClientBuilder appears only in the mapping above. The interface still satisfies
            // the helper's class constraint because interfaces are reference types.
            AddClients<Interfaces.IZKClientCoreHttpClientBuilder, THttpClientHandler>(services);

            // Returning the collection lets a caller write services.AddRENBETIXZkClients<B,
            // H>().AddOther() in one expression.
            return services;
        }

        /// <summary>
        /// Clients extension
        /// </summary>
        private static void AddClients<THttpClientBuilder, THttpClientHandler>(IServiceCollection services)
            where THttpClientBuilder : class, Interfaces.IZKClientCoreHttpClientBuilder
            where THttpClientHandler : HttpClientHandler
        {
            // Each call passes the client class twice, as service and as implementation, so
            // consumers inject the concrete client type rather than an interface. All thirty calls
            // use the same builder and handler type arguments, so every client is configured
            // through the same builder abstraction and handler type.
            services.AddHttpClientWithBuilder<AnwesenheitClient, AnwesenheitClient, THttpClientBuilder, THttpClientHandler>();
            services.AddHttpClientWithBuilder<AnwesenheitsbereichClient, AnwesenheitsbereichClient, THttpClientBuilder, THttpClientHandler>();
            services.AddHttpClientWithBuilder<BetriebsmodusClient, BetriebsmodusClient, THttpClientBuilder, THttpClientHandler>();
            services.AddHttpClientWithBuilder<EingangClient, EingangClient, THttpClientBuilder, THttpClientHandler>();
            services.AddHttpClientWithBuilder<EingangEingangruppeClient, EingangEingangruppeClient, THttpClientBuilder, THttpClientHandler>();
            services.AddHttpClientWithBuilder<EinganggruppeClient, EinganggruppeClient, THttpClientBuilder, THttpClientHandler>();
            services.AddHttpClientWithBuilder<EreignisClient, EreignisClient, THttpClientBuilder, THttpClientHandler>();
            services.AddHttpClientWithBuilder<GeraeteSyncClient, GeraeteSyncClient, THttpClientBuilder, THttpClientHandler>();
            services.AddHttpClientWithBuilder<KalenderClient, KalenderClient, THttpClientBuilder, THttpClientHandler>();
            services.AddHttpClientWithBuilder<KFSPUBLICAusweisInfoClient, KFSPUBLICAusweisInfoClient, THttpClientBuilder, THttpClientHandler>();
            services.AddHttpClientWithBuilder<KreuzschliessplanClient, KreuzschliessplanClient, THttpClientBuilder, THttpClientHandler>();
            services.AddHttpClientWithBuilder<PersonZKClient, PersonZKClient, THttpClientBuilder, THttpClientHandler>();
            services.AddHttpClientWithBuilder<PersonZKZutrittsprofilClient, PersonZKZutrittsprofilClient, THttpClientBuilder, THttpClientHandler>();
            services.AddHttpClientWithBuilder<RsaKeyVerwaltungClient, RsaKeyVerwaltungClient, THttpClientBuilder, THttpClientHandler>();
            services.AddHttpClientWithBuilder<SondertagClient, SondertagClient, THttpClientBuilder, THttpClientHandler>();
            services.AddHttpClientWithBuilder<TuercontrollerBerechtigungprofilHistoryClient, TuercontrollerBerechtigungprofilHistoryClient, THttpClientBuilder, THttpClientHandler>();
            services.AddHttpClientWithBuilder<TuercontrollerClient, TuercontrollerClient, THttpClientBuilder, THttpClientHandler>();
            services.AddHttpClientWithBuilder<TuercontrollerStatusClient, TuercontrollerStatusClient, THttpClientBuilder, THttpClientHandler>();
            services.AddHttpClientWithBuilder<TuercontrollerTypCategorieClient, TuercontrollerTypCategorieClient, THttpClientBuilder, THttpClientHandler>();
            services.AddHttpClientWithBuilder<VerwaltungsbereichClient, VerwaltungsbereichClient, THttpClientBuilder, THttpClientHandler>();
            services.AddHttpClientWithBuilder<VerwaltungsbereichEingangClient, VerwaltungsbereichEingangClient, THttpClientBuilder, THttpClientHandler>();
            services.AddHttpClientWithBuilder<ZeitlinieClient, ZeitlinieClient, THttpClientBuilder, THttpClientHandler>();
            services.AddHttpClientWithBuilder<ZeitzoneClient, ZeitzoneClient, THttpClientBuilder, THttpClientHandler>();
            // ZKClient is registered like every other entry, with no separate options or lifetime,
            // so any setting specific to it has to come from the shared builder or handler.
            services.AddHttpClientWithBuilder<ZKClient, ZKClient, THttpClientBuilder, THttpClientHandler>();
            services.AddHttpClientWithBuilder<ZkMandantClient, ZkMandantClient, THttpClientBuilder, THttpClientHandler>();
            services.AddHttpClientWithBuilder<ZutrittBerechtigungClient, ZutrittBerechtigungClient, THttpClientBuilder, THttpClientHandler>();
            services.AddHttpClientWithBuilder<ZutrittsprofilClient, ZutrittsprofilClient, THttpClientBuilder, THttpClientHandler>();
            services.AddHttpClientWithBuilder<ZutrittsprofilEingangZeitzoneClient, ZutrittsprofilEingangZeitzoneClient, THttpClientBuilder, THttpClientHandler>();
            // These two registrations sit outside the alphabetical run above. A new client is
            // added in the same way, with its class as both of the first two type arguments.
            services.AddHttpClientWithBuilder<PersonengruppeZKClient, PersonengruppeZKClient, THttpClientBuilder, THttpClientHandler>();
            services.AddHttpClientWithBuilder<VerwaltungsbereichPersonengruppeClient, VerwaltungsbereichPersonengruppeClient, THttpClientBuilder, THttpClientHandler>();
        }
    }
}
