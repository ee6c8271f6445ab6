/*
 * Registers the DataHub client types with dependency injection through two extension methods, one
 * for the service clients and one for the web app clients. Each method binds the caller's builder
 * type to a builder interface, then registers a plain and a V2 client through
 * AddHttpClientWithBuilder using that interface and the given handler type. Both return the same
 * collection, so calls can be chained.
 */
using System.Net.Http;
using RENBETIX.Extensions.ClientCore.Extensions;
using DataHub.Client.Interfaces;
using DataHub.Client.TService;
using Microsoft.Extensions.DependencyInjection;

// ReSharper disable once CheckNamespace
namespace DataHub.Client.Extensions
{
    public static class ServiceCollectionExtensions
    {
        /// <summary>
        /// Erstellt zwei HttpClient(-Builder) für den DataHubClient.
        ///  </summary>
        ///  <typeparam name="THttpClientBuilder">IDataHubServiceHttpClientBuilder kann extended werden</typeparam>
        public static IServiceCollection AddRENBETIXDataHubServiceClients<THttpClientBuilder, THttpClientHandler>(
            this IServiceCollection services)
            where THttpClientBuilder : class, IDataHubServiceHttpClientBuilder
            where THttpClientHandler : HttpClientHandler
        {
            // Scoped, so each DI scope gets its own builder instance, which both client
            // registrations below resolve through this interface.
            services.AddScoped<IDataHubServiceHttpClientBuilder, THttpClientBuilder>();
            // The second type argument names the implementation in TService explicitly; both
            // clients share one builder interface and handler type.
            services.AddHttpClientWithBuilder<DataHubClient, Client.TService.DataHubClient,
                IDataHubServiceHttpClientBuilder, THttpClientHandler>();
            services.AddHttpClientWithBuilder<DataHubV2Client, Client.TService.DataHubV2Client,
                IDataHubServiceHttpClientBuilder, THttpClientHandler>();
            return services;
        }



        /// <summary>
        /// Erstellt 2 HttpClient-Builder fuer den DataHubWebAppClient.
        /// </summary>
        /// <typeparam name="THttpClientBuilder">IDataHubWebAppHttpClientBuilder kann extended werden</typeparam>
        public static IServiceCollection AddRENBETIXDataHubWebAppClients<THttpClientBuilder,THttpClientHandler>(
            this IServiceCollection services)
            where THttpClientBuilder : class, IDataHubWebAppHttpClientBuilder
            where THttpClientHandler : HttpClientHandler
        {
            // Uses a separate builder interface, so the web app clients can be set up apart from
            // the service clients.
            services.AddScoped<IDataHubWebAppHttpClientBuilder, THttpClientBuilder>();
            services.AddHttpClientWithBuilder<DataHubWebAppClient, Client.TService.DataHubWebAppClient,
                IDataHubWebAppHttpClientBuilder, THttpClientHandler>();
            services.AddHttpClientWithBuilder<DataHubWebAppV2Client, Client.TService.DataHubWebAppV2Client,
                IDataHubWebAppHttpClientBuilder, THttpClientHandler>();
            return services;
        }
    }
}
