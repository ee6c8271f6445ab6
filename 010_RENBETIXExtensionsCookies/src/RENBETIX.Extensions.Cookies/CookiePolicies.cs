/*
 * Sets two cookie policy options used by ASP.NET Core's cookie policy middleware.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace RENBETIX.Extensions.Cookies
{
    public class CookiePolicies
    {
        public static void SetupCookiePolicy(CookiePolicyOptions options)
        {
            options.MinimumSameSitePolicy = SameSiteMode.Lax;
            // Cookies get the Secure flag only when the request itself arrived over HTTPS.
            options.Secure = CookieSecurePolicy.SameAsRequest;
        }
    }
}
