/*
 * Registers the global Web API filters: an error handler first, then one authorization filter
 * picked by the configured authentication mode.
 */
using System.Web.Http.Filters;
using ZK.Service.Attributes;
using ZK.Service.Extensions;

namespace ZK.Service.App_Start
{
    public class FilterConfig
    {
        /// <summary>
        /// Registers the global filters.
        /// </summary>
        /// <param name="filters">The filters.</param>
        public static void RegisterGlobalFilters(HttpFilterCollection filters)
        {
            filters.Add(new CustomErrorHandlerAttribute());

            AuthorizeUserAttribute authorizationFilter = new AuthorizeUserAttribute();
            // In JWT mode the JWT attribute is added in place of the user attribute, which is used
            // here only to read the mode; the early return keeps both from being registered.
            if (authorizationFilter.GetAuthMode() == Authentication.Abstracts.EnumAuthMode.AuthenticationJWT)
            {
                filters.Add(new AuthorizeZKJWTAttribute());
                return;
            }
            filters.Add(authorizationFilter);
        }
    }
}
