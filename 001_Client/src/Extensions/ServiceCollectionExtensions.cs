using System.Net.Http;
using Authentication.Client.Interfaces;
using RENBETIX.Extensions.ClientCore.Extensions;
using Microsoft.Extensions.DependencyInjection;

namespace Authentication.Client.Extensions;

/// <summary>
/// Extensions to create client services
/// </summary>
public static partial class ServiceCollectionExtensions
{
    /// <summary>
    /// Will add the following clients to the <see cref="IServiceCollection"/>
    /// <list type="bullet">
    ///     <item>
    ///         <description>AuthMandantClient</description>
    ///     </item>
    ///     <item>
    ///         <description>AuthSessionClient</description>
    ///     </item>
    ///     <item>
    ///         <description>AuthenticateTransferClient</description>
    ///     </item>
    ///     <item>
    ///         <description>AuthenticateObjectClient</description>
    ///     </item>
    ///     <item>
    ///         <description>AuthenticationClient</description>
    ///     </item>
    /// </list>
    /// </summary>
    /// <typeparam name="THttpClientBuilder">Implementation of <see cref="IAuthenticationHttpClientBuilder"/></typeparam>
    /// <typeparam name="THttpClientHandler">HttpClientHandler to use within the <see cref="HttpClient"/></typeparam>
    /// <param name="services"><see cref="IServiceCollection"/> to add the clients to</param>
    public static IServiceCollection AddRENBETIXAuthenticationClients<THttpClientBuilder, THttpClientHandler>(this IServiceCollection services)
        where THttpClientBuilder : class, IAuthenticationHttpClientBuilder
        where THttpClientHandler : HttpClientHandler
    {
        // Scoped, so each scope gets its own builder instance. Every constructor dependency of
        // THttpClientBuilder must be registered; AuthenticationHttpClientBuilder needs the
        // configure delegate that AddRENBETIXAuthenticationClient registers.
        services.AddScoped<IAuthenticationHttpClientBuilder, THttpClientBuilder>();

        // Service and implementation are the same concrete type, so consumers inject the client
        // class itself, not an interface. All five clients share the builder interface and handler
        // type, so they all get the same base address setup.
        services.AddHttpClientWithBuilder<AuthenticationClient, AuthenticationClient, IAuthenticationHttpClientBuilder, THttpClientHandler>();
        services.AddHttpClientWithBuilder<AuthenticateObjectClient, AuthenticateObjectClient, IAuthenticationHttpClientBuilder, THttpClientHandler>();
        services.AddHttpClientWithBuilder<AuthenticateTransferClient, AuthenticateTransferClient, IAuthenticationHttpClientBuilder, THttpClientHandler>();
        services.AddHttpClientWithBuilder<AuthSessionClient, AuthSessionClient, IAuthenticationHttpClientBuilder, THttpClientHandler>();
        services.AddHttpClientWithBuilder<AuthMandantClient, AuthMandantClient, IAuthenticationHttpClientBuilder, THttpClientHandler>();

        return services;
    }
}
