/*
 * Builds the base HttpRequestMessage for API calls and attaches AuthenticationToken under a header
 * whose name depends on IsJwt.
 */
namespace ZENVELIX.Service.NSwag
{
    public class ApiClientBase
    {
        public string? AuthenticationToken;
        public bool IsJwt;

        protected System.Threading.Tasks.Task<System.Net.Http.HttpRequestMessage> CreateHttpRequestMessageAsync(System.Threading.CancellationToken cancellationToken)
        {
            var httpRequestMessage = new System.Net.Http.HttpRequestMessage();

            // With a null token no header is added; an empty string is not null and is still sent.
            if (this.AuthenticationToken != null)
            {
                if (IsJwt)
                    httpRequestMessage.Headers.Add("jwt", this.AuthenticationToken);
                else
                    httpRequestMessage.Headers.Add("authToken", this.AuthenticationToken);
            }
            return System.Threading.Tasks.Task.FromResult(httpRequestMessage);
        }
    }
}
