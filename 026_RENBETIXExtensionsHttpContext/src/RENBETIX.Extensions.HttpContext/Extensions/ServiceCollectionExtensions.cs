/*
 * Registers the JWT-reading handler with dependency injection so consumers can resolve
 * IHttpContextGetJwtHandler.
 */
using RENBETIX.Extensions.HttpContext.Abstract.Interfaces;
using RENBETIX.Extensions.HttpContext.Handlers;
using Microsoft.Extensions.DependencyInjection;

namespace RENBETIX.Extensions.HttpContext.Extensions;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddRENBETIXExtensionsHttpContext(this IServiceCollection serviceCollection)
    {
        // Scoped lifetime yields one handler instance per scope, such as per request.
        serviceCollection.AddScoped<IHttpContextGetJwtHandler, HttpContextGetJwtHandler>();

        return serviceCollection;
    }
}
