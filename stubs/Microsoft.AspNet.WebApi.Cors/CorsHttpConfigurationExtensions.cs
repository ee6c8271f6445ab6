// Stands in for Microsoft.AspNet.WebApi.Cors (not served): HttpConfiguration.EnableCors.
using System.Web.Http.Cors;

namespace System.Web.Http
{
    public static class CorsHttpConfigurationExtensions
    {
        /// <summary>Every request passes the CORS policy <paramref name="defaultPolicyProvider"/></summary>
        public static HttpConfiguration EnableCors(this HttpConfiguration httpConfiguration, EnableCorsAttribute defaultPolicyProvider)
        {
            if (httpConfiguration == null) throw new ArgumentNullException(nameof(httpConfiguration));

            httpConfiguration.MessageHandlers.Add(new CorsMessageHandler(defaultPolicyProvider));
            return httpConfiguration;
        }
    }
}
