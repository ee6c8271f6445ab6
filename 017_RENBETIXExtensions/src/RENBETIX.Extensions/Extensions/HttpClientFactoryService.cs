/*
 * Wraps HttpClient creation from an IHttpClientFactory, choosing a named or default client, and
 * builds an HttpClientHandler whose server certificate callback logs each certificate's details.
 * That callback accepts a certificate only when the platform reported no SSL policy errors, so it
 * logs but does not loosen the usual check.
 */
using System;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using log4net;

namespace RENBETIX.Extensions.Services
{
    public static class HttpClientFactoryService
    {
        private static readonly ILog _Log = LogManager.GetLogger(typeof(HttpClientFactoryService));

        /// <summary>
        /// A null, empty or whitespace-only name falls through to the factory's unnamed default
        /// client rather than failing. A null factory throws ArgumentNullException.
        /// </summary>
        public static HttpClient CreateHttpClient(IHttpClientFactory httpClientFactory, string httpClientName = null)
        {
            if (httpClientFactory is null)
                throw new ArgumentNullException(nameof(httpClientFactory));

            if (!string.IsNullOrWhiteSpace(httpClientName))
            {
                var httpClientShape = httpClientFactory.CreateClient(httpClientName);
                _Log.Debug($"{nameof(CreateHttpClient)} '{httpClientName}' created");
                return httpClientShape;
            }
            else
            {
                var httpClientPreConfigured = httpClientFactory.CreateClient();
                _Log.Debug($"{nameof(CreateHttpClient)} created");
                return httpClientPreConfigured;
            }
        }

        public static HttpClientHandler CreateServerCertificateCustomValidationHttpClientHandler()
        {
            return new HttpClientHandler
            {
                ServerCertificateCustomValidationCallback = ServerCertificateCustomValidation
            };
        }

        /// <summary>
        /// Every value in the log message is read with null-conditional access. Any exception from
        /// formatting or logging is caught, so logging can never change the validation result.
        /// </summary>
        private static bool ServerCertificateCustomValidation(HttpRequestMessage requestMessage
            , X509Certificate2 certificate, X509Chain chain, System.Net.Security.SslPolicyErrors sslErrors)
        {
            try
            {
                _Log.Debug($"{nameof(ServerCertificateCustomValidation)} " +
                    $"Requested URI '{requestMessage?.RequestUri}' Effective date '{certificate?.GetEffectiveDateString()}'" +
                    $" Exp date '{certificate?.GetExpirationDateString()}' Issuer '{certificate?.Issuer}'" +
                    $" Subject '{certificate?.Subject}' Errors '{sslErrors}'");
            }
            catch(Exception ex)
            {
                _Log.Error(nameof(ServerCertificateCustomValidation), ex);
            }
            // Returns true only for SslPolicyErrors.None. Any name mismatch, chain error or
            // missing certificate rejects the connection.
            return sslErrors == System.Net.Security.SslPolicyErrors.None;
        }
    }
}
