/*
 * Wraps the generated AuthSessionApiClient to expose one operation, deleting stored sessions while
 * keeping a given number of recent days. As with the mandant client, the DI constructor customizes
 * the injected HttpClient and then uses its BaseAddress as the API base URL.
 */
using Authentication.Client.Interfaces;
using Authentication.Service.NSwag;
using RENBETIX.Extensions.ClientCore.Extensions;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Net.Http;

namespace Authentication.Client;

public class AuthSessionClient
{
    /// <summary>
    /// Set once by whichever constructor runs; DeleteAll is its only user.
    /// </summary>
    private readonly AuthSessionApiClient _Client;

    [ActivatorUtilitiesConstructor]
    public AuthSessionClient(HttpClient httpClient, IServiceProvider serviceProvider)
    {
        if (httpClient == null)
        {
            throw new ArgumentNullException(nameof(httpClient));
        }
        if (serviceProvider == null)
        {
            throw new ArgumentNullException(nameof(serviceProvider));
        }

        serviceProvider.CustomizeHttpClient<AuthSessionClient, IAuthenticationHttpClientBuilder>(httpClient);
 
        // IMPORTANT: Need to be reset, because it is set in ServiceProviderExtensions
        _Client = new AuthSessionApiClient(httpClient)
        {
            BaseUrl = httpClient.BaseAddress.ToString()
        };
    }

    [Obsolete("Use constructor with httpClient instead")]
    public AuthSessionClient(Uri connectionAuthenticationService, HttpClient httpClient, string? authenticationToken, bool isJWT)
    {
        if (connectionAuthenticationService == null)
        {
            throw new ArgumentNullException(nameof(connectionAuthenticationService));
        }
        // Unlike the token-taking AuthMandantClient constructor, this one rejects a null, empty or
        // whitespace token with ArgumentNullException.
        if (string.IsNullOrWhiteSpace(authenticationToken))
        {
            throw new ArgumentNullException(nameof(authenticationToken));
        }

        _Client = new AuthSessionApiClient(httpClient)
        {
            AuthenticationToken = authenticationToken,
            IsJwt = isJWT,
            BaseUrl = connectionAuthenticationService.ToString()
        };
    }

    public void DeleteAll(int keepDays)
    {
        // keepDays is forwarded as given, so zero or negative values reach the service without any
        // local check.
        AuthSessionRequestDeleteAll request = new()
        {
            KeepDays = keepDays
        };

        _Client.DeleteAll(request);
    }
}
