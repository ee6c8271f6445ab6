/*
 * Web API filter that rejects callers who are not system administrators, reading the flag from the
 * AuthPrincipalModel a JWT filter put in HttpContext.Current.User.
 */
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using System.Web;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;

namespace RENBETIX.Extensions.Authentication.Attributes
{
    public class AuthorizeIsSysAdminAttribute : AuthorizationFilterAttribute
    {
        public override void OnAuthorization(HttpActionContext actionContext)
        {
            // The cast throws InvalidCastException if no earlier filter has stored an
            // AuthPrincipalModel as User.
            var authPrincipal = (AuthPrincipalModel)HttpContext.Current.User;

            if (!authPrincipal.IsSysAdmin)
            {
                throw new System.UnauthorizedAccessException("function not allowed. must be SysAdmin");
            }
        }
    }
}
