// Stand-in for RENBETIX.Extensions.ClientCore (package of the maker, not available): typed HttpClient registration and customizing by a builder.
using System;
using System.Net.Http;
using Microsoft.Extensions.DependencyInjection;
using RENBETIX.Extensions.ClientCore.Abstracts.Interfaces;

namespace RENBETIX.Extensions.ClientCore.Extensions
{
    public static class ClientCoreExtensions
    {
        /// <summary>
        /// Lets the registered <typeparamref name="TBuilder"/> customize the HttpClient of <typeparamref name="TClient"/> (BaseAddress, headers)
        /// </summary>
        public static void CustomizeHttpClient<TClient, TBuilder>(this IServiceProvider serviceProvider, HttpClient httpClient)
            where TBuilder : IBaseHttpClientBuilder
        {
            if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));
            if (httpClient == null) throw new ArgumentNullException(nameof(httpClient));

            var builder = serviceProvider.GetRequiredService<TBuilder>();
            builder.Customize(serviceProvider, httpClient);

            if (httpClient.BaseAddress == null)
                throw new InvalidOperationException($"{typeof(TBuilder).Name} did not set the BaseAddress of the HttpClient for {typeof(TClient).Name}");
        }

        /// <summary>
        /// Registers <typeparamref name="TClient"/> as typed HttpClient with <typeparamref name="THandler"/> as primary handler.
        /// The client customizes its HttpClient with <typeparamref name="TBuilder"/> in its constructor.
        /// When <typeparamref name="TImplementation"/> is no <typeparamref name="TClient"/>, both are registered as typed clients.
        /// </summary>
        public static IServiceCollection AddHttpClientWithBuilder<TClient, TImplementation, TBuilder, THandler>(this IServiceCollection services)
            where TClient : class
            where TImplementation : class
            where TBuilder : class
            where THandler : HttpClientHandler
        {
            if (services == null) throw new ArgumentNullException(nameof(services));

            if (typeof(TClient).IsAssignableFrom(typeof(TImplementation)))
            {
                AddTypedClient<THandler>(services, typeof(TClient), typeof(TImplementation));
            }
            else
            {
                AddTypedClient<THandler>(services, typeof(TClient), typeof(TClient));
                AddTypedClient<THandler>(services, typeof(TImplementation), typeof(TImplementation));
            }

            return services;
        }

        private static void AddTypedClient<THandler>(IServiceCollection services, Type clientType, Type implementationType)
            where THandler : HttpClientHandler
        {
            var name = clientType.FullName;

            services.AddHttpClient(name)
                .ConfigurePrimaryHttpMessageHandler(sp => ActivatorUtilities.CreateInstance<THandler>(sp));

            services.AddTransient(clientType, sp =>
            {
                var httpClient = sp.GetRequiredService<IHttpClientFactory>().CreateClient(name);
                return ActivatorUtilities.CreateInstance(sp, implementationType, httpClient);
            });
        }
    }
}
