/*
 * Wraps the generated AuthenticateObjectApiClient so callers can send a DeleteAll request carrying
 * a keep-days value. Either constructor builds the single API client held in _Client, which
 * DeleteAll then uses.
 */
using Authentication.Service.NSwag;

using RENBETIX.Extensions.ClientCore.Extensions;

using Microsoft.Extensions.DependencyInjection;

using System;
using System.Net.Http;

namespace Authentication.Client
{
    public class AuthenticateObjectClient
    {
        private readonly AuthenticateObjectApiClient _Client;

        /// <summary>
        /// Dependency injection uses this constructor through ActivatorUtilities, since the
        /// obsolete overload also exists.
        /// </summary>
        [ActivatorUtilitiesConstructor]
        public AuthenticateObjectClient(HttpClient httpClient, IServiceProvider serviceProvider)
        {
            if (httpClient == null)
            {
                throw new ArgumentNullException(nameof(httpClient));
            }

            if (serviceProvider == null)
            {
                throw new ArgumentNullException(nameof(serviceProvider));
            }

            // The extension runs on httpClient before the API client is built from it.
            serviceProvider.CustomizeHttpClient<AuthenticateObjectClient, Interfaces.IAuthenticationHttpClientBuilder>(httpClient);

            // A null BaseAddress makes ToString throw NullReferenceException here.
            _Client = new AuthenticateObjectApiClient(httpClient)
            {
                BaseUrl = httpClient.BaseAddress.ToString()
            };
        }

        [Obsolete("Use constructor with httpClient instead")]
        public AuthenticateObjectClient(Uri connectionAuthenticationService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionAuthenticationService is null)
            {
                throw new ArgumentNullException(nameof(connectionAuthenticationService));
            }

            // Whitespace-only tokens are rejected too, still with ArgumentNullException.
            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException(nameof(authenticationToken));
            }

            _Client = new AuthenticateObjectApiClient(httpClient)
            {
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT,
                BaseUrl = connectionAuthenticationService.ToString()
            };
        }

        /// <summary>
        /// keepDays is forwarded without a range check, and the call runs synchronously.
        /// </summary>
        public void DeleteAll(int keepDays)
        {
            var _request_object = new AuthenticateObjectRequestDeleteAll()
            {
                KeepDays = keepDays
            };

            _Client.DeleteAll(_request_object);
        }
    }
}
