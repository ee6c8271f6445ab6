/*
 * MVC filter for browser sessions that keeps the JWT in a cookie named jwtCookie and sends
 * unauthenticated users to the authentication service's logon page. Without the cookie it expects
 * a transfertoken parameter, exchanges it through AuthenticationClient for a JWT, stores that in
 * the cookie and redirects to the same URL without the parameter. With the cookie it validates the
 * stored JWT, refreshes it when expired, checks its version and sets the current user. Any failure
 * ends in a redirect to logon, after deleting the cookie in the cookie path.
 */
using RENBETIX.Extensions.Authentication.Abstracts.Interfaces;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using RENBETIX.Extensions.Authentication.Extensions;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Specialized;
using System.IdentityModel.Tokens.Jwt;
using System.Web;
using System.Web.Mvc;

namespace RENBETIX.Extensions.Authentication.Attributes
{
    public class AuthorizeJWTWebAppAttribute : AuthorizeAttribute
    {
        private readonly ILogger<AuthorizeJWTWebAppAttribute> _logger;
        private readonly global::Authentication.Client.AuthenticationClient _authenticationClient;
        private readonly IJWTTokenValidateHandler _jwtValidateHandler;
        /// <summary>
        /// Fixed once at construction, so every cookie this instance writes expires 30 days after
        /// the attribute was created, not 30 days after the request.
        /// </summary>
        private readonly DateTime _authCookieExpires;

        public AuthorizeJWTWebAppAttribute(IJWTTokenValidateHandler jwtValidateHandler
            , ILogger<AuthorizeJWTWebAppAttribute> logger
            , global::Authentication.Client.AuthenticationClient authenticationClient) : base()
        {
            _jwtValidateHandler = jwtValidateHandler ?? throw new ArgumentNullException(nameof(jwtValidateHandler));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _authenticationClient = authenticationClient ?? throw new ArgumentNullException(nameof(authenticationClient));
            _authCookieExpires = DateTime.Now.AddDays(30);
        }

        public override void OnAuthorization(AuthorizationContext filterContext)
        {
            var authCookie = filterContext.HttpContext.Request.Cookies.Get("jwtCookie");
            if (authCookie == default)
            {
                //no cookie found -> proceed from transfertoken
                try
                {
                    // Exceptions from the token exchange or token parsing are logged and turned
                    // into a logon redirect instead of escaping the filter.
                    HandleTransfertoken(filterContext);
                }
                catch(Exception ex)
                {
                    _logger.LogError(ex, $"Error on {nameof(HandleTransfertoken)}");
                    RedirectToAuthLogon(filterContext);
                }
            }
            else
            {
                //cookie found -> check if jwt is valid - else: redirect to logon
                try
                {
                    HandleAuthCookie(authCookie, filterContext);
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, $"Error on {nameof(HandleAuthCookie)}");
                    // A cookie that cannot be processed is removed, so the next request starts
                    // again from the transfertoken path.
                    DeleteAuthCookieAndRedirect(filterContext);
                }
            }
        }

        private void HandleTransfertoken(AuthorizationContext filterContext)
        {
            //check transfertoken
            var transfertoken = filterContext.HttpContext.Request.Params["transfertoken"];
            if (string.IsNullOrWhiteSpace(transfertoken))
            {
                _logger.LogDebug("Transfertoken is null or empty!");
                RedirectToAuthLogon(filterContext);
                return;
            }

            //transfertoken available -> get jwt
            var jwt = _authenticationClient.GetJWTTokenV2(transfertoken);
            if (string.IsNullOrWhiteSpace(jwt))
            {
                _logger.LogError("JWT for Transfertoken is null or empty!");
                RedirectToAuthLogon(filterContext);
                return;
            }

            //jwt available
            var jwtToken = new JwtSecurityTokenHandler().ReadJwtToken(jwt);
            // The JWT returned by the client is only parsed here, not passed to
            // _jwtValidateHandler; later requests validate it in HandleAuthCookie.
            var authModel = jwtToken.GetAuthenticationModel();

            //set User
            authModel.SetAuthUserPrincipal(jwt, Guid.Empty);

            //set Cookie
            SetCookie(jwt, filterContext);

            //redirect 
            var currentUri = new Uri(HttpContext.Current.Request.Url.AbsoluteUri);
            NameValueCollection nameValueCollection = HttpUtility.ParseQueryString(currentUri.Query);
            nameValueCollection.Remove("transfertoken");
            
            var cleanUrl = new UriBuilder(currentUri)
            {
                Query = nameValueCollection.ToString()
            }.ToString();

            // Setting Result short-circuits the action; the principal set above lasts only for
            // this request.
            filterContext.Result = new RedirectResult(cleanUrl);
        }

        private void HandleAuthCookie(HttpCookie authCookie, AuthorizationContext filterContext)
        {
            //check jwt
            var jwt = authCookie.Values["jwt"];
            if (string.IsNullOrWhiteSpace(jwt))
            {
                _logger.LogError($"jwt Cookie is null or empty!");
                DeleteAuthCookieAndRedirect(filterContext);
                return;
            }

            //jwt available -> validate
            var jwtValidationResult = _jwtValidateHandler.Validate(jwt);
            // Only Failure stops here; an Expired result continues to the refresh branch below.
            if (jwtValidationResult.ValidationResult == Abstracts.Enums.JWTValidationResultEnum.Failure)
            {
                _logger.LogWarning($"JWT invalid");
                DeleteAuthCookieAndRedirect(filterContext);
                return;
            }

            var jwtToken = jwtValidationResult.ValidatedToken;

            //check if its expired
            if (jwtValidationResult.ValidationResult == Abstracts.Enums.JWTValidationResultEnum.Expired)
            {
                _logger.LogInformation("JWT expired!");

                // AutoLogoutRequired comes from the validation handler; when it is set, the user
                // must log on again instead of getting a refreshed token.
                if (jwtValidationResult.AutoLogoutRequired)
                {
                    _logger.LogInformation("Auto Logout: JWT is older than 29 Days.");
                    DeleteAuthCookieAndRedirect(filterContext);
                    return;
                }

                //request new jwt
                jwt = _authenticationClient.RefreshJWTTokenV2(jwt);
                // An empty refresh result means the session has ended, so the cookie is dropped.
                if(jwt == string.Empty)
                {
                    _logger.LogWarning($"Refreshed JWT is empty. User is logged out.");
                    DeleteAuthCookieAndRedirect(filterContext);
                    return;
                }

                //validate new jwt
                jwtValidationResult = _jwtValidateHandler.Validate(jwt);
                jwtToken = jwtValidationResult.ValidatedToken;

                // The refreshed token replaces the cookie value, so later requests skip the
                // refresh.
                SetCookie(jwt, filterContext);
            }

            //check version
            var jwtVersionCheck = jwtToken.CheckJWTVersion();
            // A token that CheckJWTVersion rejects logs the user out even if it is otherwise
            // valid.
            if(jwtVersionCheck == false)
            {
                _logger.LogWarning($"jwt version not correct. User is logged out.");
                DeleteAuthCookieAndRedirect(filterContext);
                return;
            }

            //get AuthModel
            var authModel = jwtToken.GetAuthenticationModel();

            //set User
            authModel.SetAuthUserPrincipal(jwt, Guid.Empty);
        }

        private void DeleteAuthCookieAndRedirect(AuthorizationContext filterContext)
        {
            // Sending the same cookie name with yesterday's expiry makes the browser discard its
            // stored jwtCookie.
            var authCookie = new HttpCookie("jwtCookie")
            {
                Expires = DateTime.Now.AddDays(-1)
            };
            filterContext.HttpContext.Response.Cookies.Add(authCookie);

            RedirectToAuthLogon(filterContext);
        }

        private void RedirectToAuthLogon(AuthorizationContext filterContext)
        {
            //redirect user to logon-page
            var authLogonUrl = _authenticationClient.GetAuthenticationLogonUrlV2() + HttpUtility.UrlEncode(filterContext.HttpContext.Request.Url.ToString());
            // The current request URL, URL-encoded, is appended as-is to the logon URL the client
            // returns.
            filterContext.Result = new RedirectResult(authLogonUrl);
        }

        private void SetCookie(string jwt, AuthorizationContext filterContext)
        {
            var authCookie = new HttpCookie("jwtCookie")
            {
                Expires = _authCookieExpires
            };
            // Stored as a sub-key of a multi-value cookie; HandleAuthCookie reads it back via
            // Values["jwt"].
            authCookie.Values["jwt"] = jwt;

            filterContext.HttpContext.Response.Cookies.Add(authCookie);
        }
    }
}
