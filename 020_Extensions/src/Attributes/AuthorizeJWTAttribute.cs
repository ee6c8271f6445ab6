/*
 * Web API filter that authenticates a request from the JWT in its headers and, on success,
 * installs an AuthPrincipalModel as the current user. The token is read, validated, turned into an
 * AuthenticationModel, given a mandant Guid and then handed to SetAuthUserPrincipal. Any failure
 * along the way throws UnauthorizedAccessException instead of setting a result.
 */
using RENBETIX.Extensions.Authentication.Abstracts.Interfaces;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using RENBETIX.Extensions.Authentication.Extensions;
using System;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;

namespace RENBETIX.Extensions.Authentication.Attributes
{
    public class AuthorizeJWTAttribute : AuthorizationFilterAttribute
    {
        private readonly IJWTTokenValidateHandler _jwtValidateHandler;
        private readonly IMandantResolveHandler _mandantResolveHandler;

        /// <summary>
        /// Both handlers are required; a null one throws at construction.
        /// </summary>
        public AuthorizeJWTAttribute(IJWTTokenValidateHandler jwtValidateHandler
            , IMandantResolveHandler mandantResolveHandler)
            : base()
        {
            _jwtValidateHandler = jwtValidateHandler ?? throw new ArgumentNullException(nameof(jwtValidateHandler));
            _mandantResolveHandler = mandantResolveHandler ?? throw new ArgumentNullException(nameof(mandantResolveHandler));
        }

        public override void OnAuthorization(HttpActionContext actionContext)
        {
            var jwt = actionContext.Request.Headers.GetJwt();
            if (string.IsNullOrWhiteSpace(jwt)) throw new UnauthorizedAccessException($"{nameof(jwt)} not available");

            var jwtValidationResult = _jwtValidateHandler.Validate(jwt);
            // Only Success passes; Expired or any other result is rejected, because this filter
            // does not refresh tokens.
            if (jwtValidationResult.ValidationResult != Abstracts.Enums.JWTValidationResultEnum.Success) throw new UnauthorizedAccessException($"{nameof(jwt)} not valid");

            var authModel = jwtValidationResult.ValidatedToken.GetAuthenticationModel();
            if (authModel == default) throw new UnauthorizedAccessException($"{nameof(authModel)} is null from {nameof(jwt)}");
            
            // SystemIdentity principals keep Guid.Empty; for other principals an unresolved
            // MandantToken also falls back to Guid.Empty rather than failing.
            var mandantGuid = Guid.Empty;
            if(authModel.AuthPrincipalType != Abstracts.Enums.AuthPrincipalTypeEnum.SystemIdentity)
            {
                var resolvedMandantGuid = _mandantResolveHandler.Resolve(authModel.MandantToken);
                mandantGuid = resolvedMandantGuid ?? Guid.Empty;
            }

            authModel.SetAuthUserPrincipal(jwt, mandantGuid);
        }
    }
}
