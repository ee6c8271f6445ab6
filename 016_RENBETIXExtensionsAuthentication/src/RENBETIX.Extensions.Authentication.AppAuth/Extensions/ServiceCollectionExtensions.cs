/*
 * Registers application authentication in the DI container: a configuration model filled by the
 * optional callback is added as a singleton, the token fetcher as transient, and the token-caching
 * handler as a singleton that resolves the fetcher on each call.
 */
using RENBETIX.Extensions.Authentication.Abstracts.Interfaces;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using RENBETIX.Extensions.Authentication.Handlers;
using Microsoft.Extensions.DependencyInjection;
using System;

namespace RENBETIX.Extensions.Authentication.Extensions
{
    public static partial class ServiceCollectionExtensions
    {
        public static IServiceCollection AddRENBETIXApplicationAuthentication(this IServiceCollection serviceCollection, Action<ApplicationAuthenticationCacheHandlerConfigurationModel> builder = null)
        {
            var configuration = new ApplicationAuthenticationCacheHandlerConfigurationModel();
            // A null callback leaves AppKey and AppName unset, and the caching handler's
            // constructor then throws when it is first resolved.
            if (builder != null)
            {
                builder(configuration);
            }
            serviceCollection.AddSingleton(configuration);
            serviceCollection.AddTransient<IApplicationAuthenticationGetJwtHandler, ApplicationAuthenticationGetJwtHandler>();
            serviceCollection.AddSingleton<IApplicationAuthenticationGetCachedJwtHandler, ApplicationAuthenticationGetCachedJwtHandler>();
            return serviceCollection;
        }
    }
}
