/*
 * Authorizes Web API requests through the inherited JWT check, whose validator and mandant
 * resolver come from the Unity container at construction. When that check throws
 * UnauthorizedAccessException, a fixed set of controller actions gets a second chance. For those,
 * the request's authToken header is exchanged for a JWT through IAuthenticationClientService, the
 * JWT is added as a Jwt header, and the inherited check runs again. Any other action, or a failed
 * exchange, leaves the request unauthorized. The database version check comes first, and
 * [AllowAnonymous] skips everything after it.
 */
using RENBETIX.Extensions.Authentication.Abstracts.Interfaces;
using RENBETIX.Extensions.Authentication.Attributes;
using log4net;
using System;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;
using Unity;
using ZK.Service.BusinessLayer.Interfaces;
using ZK.Service.BusinessLayer.Services;

namespace ZK.Service.Attributes
{
    public class AuthorizeZKJWTAttribute : AuthorizeJWTAttribute
    {
        private static readonly ILog _Log = LogManager.GetLogger(typeof(AuthorizeZKJWTAttribute));

        /// <summary>
        /// Both handlers are resolved from the container each time an attribute instance is
        /// constructed.
        /// </summary>
        public AuthorizeZKJWTAttribute() : base(UnityConfig.GetConfiguredContainer().Resolve<IJWTTokenValidateHandler>(), UnityConfig.GetConfiguredContainer().Resolve<IMandantResolveHandler>()) { }

        public override void OnAuthorization(HttpActionContext actionContext)
        {
            _Log.Debug("OnAuthorization");

            if (!SystemService.IsDBVersionOk)
                throw new Exception("Datenbankversion ZKDB falsch.");

            if (actionContext.ActionDescriptor.GetCustomAttributes<AllowAnonymousAttribute>().Any() ||
               actionContext.ActionDescriptor.ControllerDescriptor.GetCustomAttributes<AllowAnonymousAttribute>().Any())
                return; // [AllowAnonymous]

            AuthenticateByAttribute(actionContext);
        }

        private void AuthenticateByAttribute(HttpActionContext actionContext)
        {
            string controllerName = actionContext.ActionDescriptor.ControllerDescriptor.ControllerName;
            string actionName = actionContext.ActionDescriptor.ActionName;

            try
            {
                // Only UnauthorizedAccessException triggers the legacy fallback; other exceptions
                // from the base check pass straight through.
                base.OnAuthorization(actionContext);
            }
            catch (UnauthorizedAccessException uex)
            {
                // Exceptions thrown by the legacy path itself propagate from inside this catch
                // block and skip the log and rethrow below. Only a false result, meaning the
                // action is not on the legacy list, logs and rethrows the original exception.
                if (!OnAuthorizationLegacy(actionContext))
                {
                    _Log.Error(controllerName + "." + actionName + " not authenticated.", uex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Matches controller and action names case-insensitively against two fixed lists. For
        /// example, controller "zk" with action "gettuercontroller" qualifies, while the same
        /// action on any other controller returns false.
        /// </summary>
        private bool OnAuthorizationLegacy(HttpActionContext actionContext)
        {
            string controllerName = actionContext.ActionDescriptor.ControllerDescriptor.ControllerName;
            string actionName = actionContext.ActionDescriptor.ActionName;

            if (String.Equals("ZK", controllerName, StringComparison.OrdinalIgnoreCase) &&
               (String.Equals("GetAllTuercontroller", actionName, StringComparison.OrdinalIgnoreCase) ||
                String.Equals("AddMATForTuercontroller", actionName, StringComparison.OrdinalIgnoreCase) ||
                String.Equals("DeleteMATForTuercontroller", actionName, StringComparison.OrdinalIgnoreCase) ||
                String.Equals("GetTuercontroller", actionName, StringComparison.OrdinalIgnoreCase)))
                return OnAuthorizationLegacyInternal(actionContext, controllerName, actionName);

            if (String.Equals("KFSPUBLICAusweisInfo", controllerName, StringComparison.OrdinalIgnoreCase) &&
               (String.Equals("GetByUid", actionName, StringComparison.OrdinalIgnoreCase) ||
                String.Equals("Replace", actionName, StringComparison.OrdinalIgnoreCase) ||
                String.Equals("Add", actionName, StringComparison.OrdinalIgnoreCase) ||
                String.Equals("UpdateAnzeigeName", actionName, StringComparison.OrdinalIgnoreCase) ||
                String.Equals("GetAll", actionName, StringComparison.OrdinalIgnoreCase)))
                return OnAuthorizationLegacyInternal(actionContext, controllerName, actionName);

            return false;
        }

        private bool OnAuthorizationLegacyInternal(HttpActionContext actionContext, string controllerName, string actionName)
        {
            _Log.Debug("OnAuthorizationLegacy " + controllerName + "." + actionName + " ...");

            string jwt = GetJWTFromAuthTokenLegacy(actionContext);
            // The exchanged token is written into the request's own headers under Jwt, and then
            // the inherited check is repeated; if that check throws again, the exception escapes
            // to the caller.
            actionContext.Request.Headers.Add("Jwt", jwt);

            base.OnAuthorization(actionContext);

            _Log.Debug("OnAuthorizationLegacy " + controllerName + "." + actionName + " authenticated");

            return true;
        }

        private string GetJWTFromAuthTokenLegacy(HttpActionContext actionContext)
        {
            IAuthenticationClientService authenticationClientService = UnityConfig.GetConfiguredContainer().Resolve<IAuthenticationClientService>();

            actionContext.Request.Headers.TryGetValues("authToken", out var values);

            // zuerst den Auth-Token aus dem Header holen
            string authToken = values?.FirstOrDefault();
            // A blank or whitespace-only header counts as missing, so the identity service is not
            // called at all.
            if (String.IsNullOrWhiteSpace(authToken))
                throw new UnauthorizedAccessException("authToken not available");

            _Log.Debug("GetJWTFromAuthTokenLegacy authToken received");

            // über den Auth-Token jetzt den JWT vom IdentityManagement holen
            string jwt = authenticationClientService.GetJWTFromAuthToken(authToken);
            if (String.IsNullOrWhiteSpace(jwt))
                throw new UnauthorizedAccessException("jwt token (from authToken) not available");

            _Log.Debug("GetJWTFromAuthTokenLegacy jwt token from authToken received");

            return jwt;
        }
    }
}
