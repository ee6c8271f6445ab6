namespace ZK.Service.NSwag
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Dynamic;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Manuelle Definitionen bzw. Manuel erweiterte Klasse.
    /// ACHTUNG! Bei erneutem Durchlauf des Manager Client werden die Dateien nicht überschrieben und die Manuellen Definitionen somit nicht überschrieben. Stand 22.09.2022
    /// </summary>
    public class ApiClientBase
    {
        public string AuthenticationToken;

        /// <summary>
        /// JWT oder AuthToken in den Header des HttpClients eintragen wenn IsJwt = true
        /// </summary>
        public bool IsJwt;

        protected Task<HttpRequestMessage> CreateHttpRequestMessageAsync(CancellationToken cancellationToken)
        {
            var request = new HttpRequestMessage();
            // A null token adds no auth header, so the request goes out unauthenticated.
            if (AuthenticationToken != null)
            {
                // Only one header is sent, "jwt" when IsJwt is set and "authToken" otherwise, both
                // holding the same token.
                if (IsJwt)
                    request.Headers.Add("jwt", AuthenticationToken);

                else
                    request.Headers.Add("authToken", AuthenticationToken);
            }

            // Completes synchronously. The caller owns the returned request and disposes it.
            return Task.FromResult(request);
        }
    }

}
