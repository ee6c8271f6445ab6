// Stands in for Microsoft.AspNet.WebApi.Cors (not served): answers CORS preflight requests and adds the Access-Control-Allow-* headers.
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace System.Web.Http.Cors
{
    public class CorsMessageHandler : DelegatingHandler
    {
        private const string _Origin = "Origin";
        private const string _RequestMethod = "Access-Control-Request-Method";
        private const string _RequestHeaders = "Access-Control-Request-Headers";
        private const string _AllowOrigin = "Access-Control-Allow-Origin";
        private const string _AllowMethods = "Access-Control-Allow-Methods";
        private const string _AllowHeaders = "Access-Control-Allow-Headers";

        private readonly EnableCorsAttribute _Policy;

        #region Konstruktor

        public CorsMessageHandler(EnableCorsAttribute policy)
        {
            _Policy = policy ?? throw new ArgumentNullException(nameof(policy));
        }

        #endregion

        #region Protected Methoden

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var origin = GetHeader(request, _Origin);
            if (origin == null)
                return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);

            var requestMethod = GetHeader(request, _RequestMethod);
            if (request.Method == HttpMethod.Options && requestMethod != null)
                return Preflight(request, origin, requestMethod);

            var response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
            if (_Policy.IsOriginAllowed(origin))
                response.Headers.TryAddWithoutValidation(_AllowOrigin, AllowedOrigin(origin));
            return response;
        }

        #endregion

        #region Private Methoden

        private HttpResponseMessage Preflight(HttpRequestMessage request, string origin, string requestMethod)
        {
            var requestHeaders = (GetHeader(request, _RequestHeaders) ?? "").Split(',').Select(h => h.Trim()).Where(h => h.Length > 0).ToArray();
            if (!_Policy.IsOriginAllowed(origin) || !_Policy.IsMethodAllowed(requestMethod) || !_Policy.AreHeadersAllowed(requestHeaders))
                return request.CreateErrorResponse(HttpStatusCode.BadRequest, $"The origin '{origin}' is not allowed for '{requestMethod}'.");

            var response = request.CreateResponse(HttpStatusCode.OK);
            response.Headers.TryAddWithoutValidation(_AllowOrigin, AllowedOrigin(origin));
            response.Headers.TryAddWithoutValidation(_AllowMethods, requestMethod);
            if (requestHeaders.Length > 0)
                response.Headers.TryAddWithoutValidation(_AllowHeaders, string.Join(",", requestHeaders));
            return response;
        }

        private string AllowedOrigin(string origin)
            => _Policy.AllowAnyOrigin ? "*" : origin;

        private static string GetHeader(HttpRequestMessage request, string name)
            => request.Headers.TryGetValues(name, out var values) ? values.FirstOrDefault() : null;

        #endregion
    }
}
