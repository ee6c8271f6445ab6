/*
 * Builds each outgoing HTTP request for generated API clients, attaching the stored token under a
 * header name chosen by the token kind.
 */
namespace DataHub.Service.TService.NSwag
{
    using System = global::System;

#pragma warning disable 108 // Member hides inherited member, keyword new is not required
#pragma warning disable 1591 // Missing XML Comment

    public abstract class ApiClientBase
    {
        /// <summary>
        /// When true, the token goes under the "jwt" header; otherwise under "authToken".
        /// </summary>
        public bool IsJwt = false;
        public string AuthenticationToken = null;

        protected System.Threading.Tasks.Task<System.Net.Http.HttpRequestMessage> CreateHttpRequestMessageAsync(System.Threading.CancellationToken cancellationToken)
        {
            var request = new System.Net.Http.HttpRequestMessage();
            // A null token leaves the request without any authentication header.
            if (AuthenticationToken != null) {
                if (IsJwt) {
                    request.Headers.Add("jwt", AuthenticationToken);
                } else {
                    request.Headers.Add("authToken", AuthenticationToken);
                }
            }
            // The request is built synchronously and returned as an already completed task.
            return System.Threading.Tasks.Task.FromResult(request);
        }
    }
}

#pragma warning restore  1591
#pragma warning restore  108
