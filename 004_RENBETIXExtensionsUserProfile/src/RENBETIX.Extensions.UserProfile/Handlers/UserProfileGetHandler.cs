/*
 * Resolves the profile of the current request's user. It reads the JWT from the HTTP context and
 * parses it, and only for user principals does it serve a cached profile or fetch one from the
 * identity management client. A freshly fetched profile is stored in the shared cache under the
 * raw token with the token's expiry, so later requests with the same token skip the remote call
 * until the entry expires. Each failed precondition returns null rather than throwing. Exceptions
 * from parsing, the cache or the client are logged by GetAsync and rethrown.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBETIX.Extensions.Authentication.Abstracts.Enums;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using RENBETIX.Extensions.Authentication.Extensions;
using RENBETIX.Extensions.HttpContext.Abstract.Interfaces;
using RENBETIX.Extensions.UserProfile.Abstract.Interfaces;
using RENBETIX.Extensions.UserProfile.Abstract.Models;
using IdentityManagement.Client;

namespace RENBETIX.Extensions.UserProfile.Handlers;

internal class UserProfileGetHandler : IUserProfileGetHandler
{
    private readonly ILogger<UserProfileGetHandler> _Logger;
    private readonly IUserProfileCacheHandler _UserProfileCacheHandler;
    private readonly UserProfileClient _UserProfileClient;
    private readonly IHttpContextGetJwtHandler _HttpContextGetJwtHandler;

    public UserProfileGetHandler(
        ILogger<UserProfileGetHandler> logger, 
        IUserProfileCacheHandler userProfileCacheHandler,
        UserProfileClient userProfileClient,
        IHttpContextGetJwtHandler httpContextGetJwtHandler)
    {
        _Logger = logger ?? throw new ArgumentNullException(nameof(logger));
        _UserProfileClient = userProfileClient ?? throw new ArgumentNullException(nameof(userProfileClient));
        _UserProfileCacheHandler = userProfileCacheHandler ?? throw new ArgumentNullException(nameof(userProfileCacheHandler));
        _HttpContextGetJwtHandler = httpContextGetJwtHandler ?? throw new ArgumentNullException(nameof(httpContextGetJwtHandler));
    }
    
    /// <summary>
    /// The result is null when there is no token, the token has no authentication model, the
    /// principal is not a user, or the remote service finds no profile.
    /// </summary>
    public async Task<UserProfileModel> GetAsync()
    {
        _Logger.LogTrace("Enter UserProfileGetHandler.GetAsync ...");
        try
        {
            var result = await  GetUserProfileInternal().ConfigureAwait(false);
            return result;
        }
        catch (Exception e)
        {
            var message = "Error while executing.";
            _Logger.LogError(e, message);
            throw;
        }
        finally
        {
            _Logger.LogTrace("Leave UserProfileGetHandler.GetAsync");
        }        
    }

    #region internal methods

    private async Task<UserProfileModel> GetUserProfileInternal()
    {
        var jwt = _HttpContextGetJwtHandler.GetJwt();
        if (string.IsNullOrWhiteSpace(jwt))
        {
            _Logger.LogWarning("No jwt set in httpContext");
            return null;
        }
        
        // ReadJwtToken only decodes the token's header and payload without validating it. A
        // malformed string throws, which GetAsync logs and rethrows.
        var securityToken = new System.IdentityModel.Tokens.Jwt.JwtSecurityTokenHandler().ReadJwtToken(jwt);
        var auth = securityToken.GetAuthenticationModel();
        if (auth == null)
        {
            _Logger.LogWarning("Cant parse jwt to AuthenticationModel");
            return null;
        }

        // Any principal type other than User stops here with null, and no cache lookup or remote
        // call is made.
        if (auth.AuthPrincipalType != AuthPrincipalTypeEnum.User)
        {
            _Logger.LogInformation("Cant get user profile for MAT or APP authentication");
            return null;
        }
        
        // The lookup uses the raw jwt string. New entries store RawData, the token's encoded form,
        // so later requests with the same token find them.
        var userProfileCacheModel = _UserProfileCacheHandler.GetAndClean(jwt);
        if (userProfileCacheModel != null)
        {
            return CreateUserProfileModel(userProfileCacheModel);
        }
        
        // On a cache miss the remote profile is fetched. The parsed token is used only to stamp
        // the new entry with its raw value and expiry.
        var newUserProfileCacheModel = await CreateUserProfileCacheModelFromIdentityManagement(securityToken).ConfigureAwait(false);
        if (newUserProfileCacheModel == null)
        {
            return null;
        }
        // The entry is added only after the remote call returns. Two requests that miss at the
        // same time can both add an entry for one token, and lookups then return the one added
        // first.
        _UserProfileCacheHandler.Add(newUserProfileCacheModel);
        return CreateUserProfileModel(newUserProfileCacheModel);
    }
    
    private async Task<UserProfileCacheModel> CreateUserProfileCacheModelFromIdentityManagement(System.IdentityModel.Tokens.Jwt.JwtSecurityToken jwtSecurityToken)
    {
        IdentityManagement.Service.NSwag.UserProfileModel userProfile = await _UserProfileClient.GetAsync().ConfigureAwait(false);
        if (userProfile == null)
        {
            _Logger.LogWarning("UserProfile not found in IdentityManagement");
            return null;
        }
        
        var result = new UserProfileCacheModel();
        result.JwtToken = jwtSecurityToken.RawData;
        // ValidTo comes from the token's exp claim, so the cache keeps the profile as long as the
        // token lasts.
        result.Expires = jwtSecurityToken.ValidTo;
        result.SecurityRoles = MapSecurityroles(userProfile.SecurityRoles);
        
        _Logger.LogDebug($"New UserProfile created. Expires {jwtSecurityToken.ValidTo}");
        return result;
    }
    
    /// <summary>
    /// Copies only the role token and service token of each remote role, keeping their order. A
    /// null collection gives an empty array, never null, so callers can rely on Length.
    /// </summary>
    private UserProfileSecurityroleModel[] MapSecurityroles(ICollection<IdentityManagement.Service.NSwag.IdmSecurityroleModel> idmSecurityroleModels)
    {
        var result = new List<UserProfileSecurityroleModel>();
        if (idmSecurityroleModels == null)
        {
            return result.ToArray();
        }
        
        foreach (var idmSecurityroleModel in idmSecurityroleModels)
        {
            var newUserProfileSecurityroleModel = new UserProfileSecurityroleModel
            {
                SecurityRoleToken = idmSecurityroleModel.SecurityRoleToken,
                ServiceToken = idmSecurityroleModel.ServiceToken
            };
            result.Add(newUserProfileSecurityroleModel);
        }

        return result.ToArray();
    }
    

    /// <summary>
    /// Builds the caller's model from the cached token and roles. The expiry stays in the cache
    /// entry and is not exposed.
    /// </summary>
    private UserProfileModel CreateUserProfileModel(UserProfileCacheModel userProfileCacheModel) 
        => new UserProfileModel
        {
            JwtToken = userProfileCacheModel.JwtToken,
            SecurityRoles = userProfileCacheModel.SecurityRoles
        };
    
    #endregion
}
