/*
 * Extracts the raw JWT string from a request's headers, or returns null when none is present.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http.Headers;

namespace RENBETIX.Extensions.Authentication.Extensions
{
    public static class HttpRequestHeadersExtension
    {
        public static string GetJwt(this HttpRequestHeaders headers)
        {
            string jwt = default;
            var authenticationHeaderValue = headers.Authorization;

            if (authenticationHeaderValue != default)
            {
                // The scheme match ignores case, so "Bearer abc" or "jwt abc" both yield "abc"; a
                // matching scheme returns its parameter even when that is null.
                if (authenticationHeaderValue.Scheme.Equals("Jwt", System.StringComparison.OrdinalIgnoreCase) ||
                    authenticationHeaderValue.Scheme.Equals("Bearer", System.StringComparison.OrdinalIgnoreCase))
                {
                    jwt = authenticationHeaderValue.Parameter;
                    return jwt;
                }
            }

            // Fallback for a missing or different Authorization scheme: the first value of a
            // custom jwt header.
            if (headers.TryGetValues("jwt", out IEnumerable<string> values)) jwt = values.FirstOrDefault();
            return jwt;
        }
    }
}
