using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Authentication.Service.NSwag
{
    /// <summary>
    /// Calls POST {BaseUrl}/api/{Controller}/{Method} with the request as JSON and reads the JSON answer
    /// </summary>
    public abstract class ApiClientBase
    {
        private readonly HttpClient _httpClient;
        private readonly string _controller;

        /// <summary>
        /// controller becomes the segment after "/api/". It is not validated, so a null value
        /// yields an empty segment.
        /// </summary>
        protected ApiClientBase(HttpClient httpClient, string controller)
        {
            _httpClient = httpClient ?? throw new ArgumentNullException(nameof(httpClient));
            _controller = controller;
        }

        /// <summary>
        /// A trailing slash is trimmed, so "x/" and "x" both give "x/api/Mandant/DeleteByToken".
        /// With the empty default the URL is relative and HttpClient.BaseAddress must be set.
        /// </summary>
        public string BaseUrl { get; set; } = "";

        /// <summary>Token sent with every call: "Authorization: Jwt {token}" when <see cref="IsJwt"/>, else header "authToken"</summary>
        public string AuthenticationToken { get; set; }

        /// <summary>
        /// Only chooses the header format and has no effect while AuthenticationToken is null or
        /// whitespace.
        /// </summary>
        public bool IsJwt { get; set; }

        protected T Post<T>(string method, object body)
        {
            // The awaits run on the thread pool, so they never need the caller's synchronization
            // context. GetResult rethrows ApiException directly instead of wrapping it in an
            // AggregateException. The calling thread stays blocked and the call cannot be
            // cancelled.
            return Task.Run(async () => await PostAsync<T>(method, body, CancellationToken.None).ConfigureAwait(false)).GetAwaiter().GetResult();
        }

        protected void Post(string method, object body)
        {
            Task.Run(async () => await PostAsync(method, body, CancellationToken.None).ConfigureAwait(false)).GetAwaiter().GetResult();
        }

        protected async Task PostAsync(string method, object body, CancellationToken cancellationToken)
        {
            await SendAsync(method, body, cancellationToken).ConfigureAwait(false);
        }

        protected async Task<T> PostAsync<T>(string method, object body, CancellationToken cancellationToken)
        {
            var responseText = await SendAsync(method, body, cancellationToken).ConfigureAwait(false);
            try
            {
                return JsonConvert.DeserializeObject<T>(responseText);
            }
            catch (JsonException exception)
            {
                // Only reached on a 2xx answer, so 200 is passed as the status; the unparsed text
                // stays in Response.
                throw new ApiException("Could not deserialize the response body.", 200, responseText, exception);
            }
        }

        private async Task<string> SendAsync(string method, object body, CancellationToken cancellationToken)
        {
            var url = $"{(BaseUrl ?? "").TrimEnd('/')}/api/{_controller}/{method}";

            using (var request = new HttpRequestMessage(HttpMethod.Post, url))
            {
                // A null body still sends an empty application/json content rather than no content
                // at all.
                request.Content = body == null
                    ? new StringContent("", Encoding.UTF8, "application/json")
                    : new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                // A null, empty or whitespace token sends no authentication header at all.
                if (!string.IsNullOrWhiteSpace(AuthenticationToken))
                {
                    if (IsJwt) request.Headers.Authorization = new AuthenticationHeaderValue("Jwt", AuthenticationToken);
                    else request.Headers.Add("authToken", AuthenticationToken);
                }

                // ResponseContentRead buffers the whole body before SendAsync returns, so the body
                // can be read inside this using.
                using (var response = await _httpClient.SendAsync(request, HttpCompletionOption.ResponseContentRead, cancellationToken).ConfigureAwait(false))
                {
                    var responseText = response.Content == null ? null : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    var status = (int)response.StatusCode;
                    // Any status outside 200 to 299 throws. For example, 204 passes while 301 and
                    // 404 throw, with the body text in the exception.
                    if (status < 200 || status >= 300)
                        throw new ApiException($"The HTTP status code of the response was not expected ({status}).", status, responseText, null);

                    return responseText;
                }
            }
        }
    }

    public class ApiException : Exception
    {
        public int StatusCode { get; private set; }

        public string Response { get; private set; }

        /// <summary>
        /// The message shows at most the first 512 characters of the response, while Response keeps
        /// all of it. For a 2,000-character body the message holds 512 characters.
        /// </summary>
        public ApiException(string message, int statusCode, string response, Exception innerException)
            : base(message + "\n\nStatus: " + statusCode + "\nResponse: \n" + (response == null ? "(null)" : response.Substring(0, response.Length >= 512 ? 512 : response.Length)), innerException)
        {
            StatusCode = statusCode;
            Response = response;
        }
    }
}
