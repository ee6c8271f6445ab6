/*
 * Pulls the raw JWT out of the request headers. It prefers the Authorization header and falls back
 * to a separate Jwt header only when Authorization is empty.
 */
using Microsoft.AspNetCore.Http;
using System;
using System.Linq;

namespace RENBETIX.Extensions.Authentication.Extensions
{
    public static class IHeaderDictionaryExtension
    {
        public static string GetJwt(this IHeaderDictionary headers)
        {
            string jwt = null;
            string schemaJwt = "Jwt";
            string schemaJwtAlternative = "Bearer";

            var authorizationHeader = headers.Authorization.FirstOrDefault();
            if (!string.IsNullOrWhiteSpace(authorizationHeader))
            {
                // The Jwt prefix is checked first, case-insensitively and with no required space,
                // so "jwt abc" and "Jwtabc" both yield "abc", while "Bearer abc" reaches the next
                // branch.
                if (authorizationHeader.StartsWith(schemaJwt, StringComparison.OrdinalIgnoreCase))
                {
                    jwt = authorizationHeader.Substring(schemaJwt.Length).Trim();
                }
                else if (authorizationHeader.StartsWith(schemaJwtAlternative, StringComparison.OrdinalIgnoreCase))
                {
                    jwt = authorizationHeader.Substring(schemaJwtAlternative.Length).Trim();
                }
            }
            else
            {
                // Only reached when Authorization is blank; a non-blank Authorization with another
                // scheme returns null without looking here.
                if (headers.TryGetValue(schemaJwt, out var valueForHeaderJwt))
                {
                    jwt = valueForHeaderJwt.FirstOrDefault();
                }
            }

            return jwt;
        }
    }
}
