/*
 * Web API filter that lets an action run only for the identity named Script.MAT.System; the
 * service throws UnauthorizedAccessException itself for a null, blank or other identity.
 */
using RENBETIX.Extensions.Authentication.Services;
using System.Web;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;

namespace RENBETIX.Extensions.Authentication.Attributes
{
    public class AuthorizeIsScriptMATSystemAttribute : AuthorizationFilterAttribute
    {
        public override void OnAuthorization(HttpActionContext actionContext)
        {
            if (!AuthorizationScriptMATSystemService.IsAuthorized(HttpContext.Current?.User?.Identity))
            {
                throw new System.UnauthorizedAccessException();
            }
        }
    }
}
