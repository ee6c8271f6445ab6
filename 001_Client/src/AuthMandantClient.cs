/*
 * Wraps the generated MandantApiClient so callers can delete mandant data by token and get the
 * returned strings back as an array. The preferred constructor has the registered builder
 * customize the injected HttpClient first, then points the API client at that client's
 * BaseAddress. The obsolete constructors instead take the base address, and optionally a token and
 * JWT flag, directly.
 */
using Authentication.Client.Interfaces;
using Authentication.Service.NSwag;
using RENBETIX.Extensions.ClientCore.Extensions;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Linq;
using System.Net.Http;

namespace Authentication.Client;

public class AuthMandantClient
{
    /// <summary>
    /// Set once by whichever constructor runs and shared by both delete methods; readonly, so it is
    /// never replaced afterwards.
    /// </summary>
    private readonly MandantApiClient _Client;

    [ActivatorUtilitiesConstructor]
    public AuthMandantClient(HttpClient httpClient, IServiceProvider serviceProvider)
    {
        if (httpClient == null)
        {
            throw new ArgumentNullException(nameof(httpClient));
        }
        if (serviceProvider == null)
        {
            throw new ArgumentNullException(nameof(serviceProvider));
        }

        // Runs before the API client is built so the HttpClient is already customized when
        // MandantApiClient receives it; BaseAddress must be non-null afterwards, or the ToString
        // call below throws NullReferenceException.
        serviceProvider.CustomizeHttpClient<AuthMandantClient, IAuthenticationHttpClientBuilder>(httpClient);

        _Client = new MandantApiClient(httpClient)
        {
            BaseUrl = httpClient.BaseAddress.ToString()
        };
    }

    [Obsolete("Use constructor with httpClient instead")]
    public AuthMandantClient(Uri connectionAuthenticationService, HttpClient httpClient, string? authenticationToken, bool isJWT)
    {
        if (connectionAuthenticationService == null)
        {
            throw new ArgumentNullException(nameof(connectionAuthenticationService));
        }

        _Client = new MandantApiClient(httpClient)
        {
            BaseUrl = connectionAuthenticationService.ToString(),
            AuthenticationToken = authenticationToken,
            IsJwt = isJWT
        };
    }

    [Obsolete("Use constructor with httpClient instead")]
    public AuthMandantClient(Uri connectionAuthenticationService, HttpClient httpClient)
    {
        if (connectionAuthenticationService == null)
        {
            throw new ArgumentNullException(nameof(connectionAuthenticationService));
        }

        _Client = new MandantApiClient(httpClient)
        {
            BaseUrl = connectionAuthenticationService.ToString()
        };
    }

    public string[] DeleteByToken(string mandantToken)
    {
        // A null, empty or whitespace token is rejected with ArgumentNullException before any
        // request is built.
        if (string.IsNullOrWhiteSpace(mandantToken))
        {
            throw new ArgumentNullException(nameof(mandantToken));
        }

        MandantRequestDeleteByTokenV2 tokenRequest = new()
        {
            MandantToken = mandantToken
        };

        // ToArray materializes the service response, so a reply of two strings becomes a string[]
        // of length 2.
        return _Client.DeleteByTokenV2(tokenRequest).ToArray();
    }
    
    [Obsolete]
    public string[] DeleteByToken(string mandantToken, string authToken)
    {
        // authToken is checked first, so when both arguments are blank the exception names
        // authToken.
        if (string.IsNullOrWhiteSpace(authToken))
        {
            throw new ArgumentNullException(nameof(authToken));
        }
        if (string.IsNullOrWhiteSpace(mandantToken))
        {
            throw new ArgumentNullException(nameof(mandantToken));
        }

        MandantRequestDeleteByToken tokenRequest = new()
        {
            AuthToken = authToken,
            MandantToken = mandantToken
        };

        return _Client.DeleteByToken(tokenRequest).ToArray();
    }
}
