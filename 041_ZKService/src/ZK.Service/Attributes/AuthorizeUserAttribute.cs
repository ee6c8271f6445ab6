/*
 * Web API authorization filter that gates requests first on a database version check and then on
 * the configured authentication mode. A shared secret is read once from appSettings when the type
 * is first used and compared against the request's authToken header. Actions or controllers marked
 * [AllowAnonymous] skip the mode checks, and a mode other than the two handled ones lets the
 * request through.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;
using ZK.Service.Enums;
using log4net;
using ZK.Service.Extensions;
using ZK.Service.BusinessLayer.Services;

namespace ZK.Service.Attributes
{
    /// <summary>
    /// Autorisierung für Userzugriff
    /// </summary>
    public class AuthorizeUserAttribute : AuthorizationFilterAttribute
    {
        #region "Constructors & Destructors"

        /// <summary>
        /// Set once by the static constructor: the trimmed value of the AuthSecret app setting, or
        /// null when it is absent or unreadable.
        /// </summary>
        public static readonly string AuthSecret = null;
        private static readonly ILog _Log = LogManager.GetLogger(typeof(AuthorizeUserAttribute));
        static AuthorizeUserAttribute()
        {
            AuthSecret = ReadConfigSettingAuthSecret();
        }

        #endregion "Constructors & Destructors"

        /// <summary>
        /// Autorisierung
        /// </summary>
        /// <param name="actionContext"></param>
        public override void OnAuthorization(HttpActionContext actionContext)
        {
            _Log.Debug("OnAuthorization");

            // Checked before the anonymous bypass, so a wrong database version blocks anonymous
            // actions too.
            if (!SystemService.IsDBVersionOk)
                throw new Exception("Datenbankversion ZKDB falsch.");

            if (actionContext.ActionDescriptor.GetCustomAttributes<AllowAnonymousAttribute>().Any() ||
               actionContext.ActionDescriptor.ControllerDescriptor.GetCustomAttributes<AllowAnonymousAttribute>().Any())
                return; // [AllowAnonymous]

            if (this.GetAuthMode() == AuthModeEnum.IdentityManagement)
                throw new UnauthorizedAccessException("AuthenticationMode is set to IDM");

            if (this.GetAuthMode() == AuthModeEnum.AuthSecret)
            {
                this.AuthenticateByConfigAuthKey(actionContext);
                return;
            }

            _Log.Debug("Authentification disabled.");
        }

        private void AuthenticateByConfigAuthKey(HttpActionContext actionContext)
        {
            // Only the first authToken header value is used; a missing header leaves the token
            // null, which never equals the secret and ends in InvalidOperationException.
            actionContext.Request.Headers.TryGetValues("authToken", out var values);
            var authenticationToken = values?.FirstOrDefault();

            if (!AuthSecret.Equals(authenticationToken))
                throw new InvalidOperationException("authenticationToken is invalid");

            _Log.Debug("authenticated by web.config");
        }

        private static string ReadConfigSettingAuthSecret()
        {
            try
            {
                string authSecret = System.Configuration.ConfigurationManager.AppSettings["AuthSecret"];
                // Only the setting is trimmed, so " abc " in config matches a header of exactly
                // "abc"; the header itself is compared untrimmed and case-sensitively.
                return authSecret?.Trim();
            }
            catch (System.Configuration.ConfigurationErrorsException configurationErrorsException)
            {
                _Log.Error(configurationErrorsException);
                return null;
            }
        }
    }
}
