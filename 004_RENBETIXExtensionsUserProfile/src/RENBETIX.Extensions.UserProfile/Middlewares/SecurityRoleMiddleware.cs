/*
 * ASP.NET Core middleware for requests authenticated with the "Jwt" authentication type. It looks
 * up the user profile and attaches its role and service tokens as role claims on an extra identity
 * of the current user, then calls the next component. The profile handler is a parameter of Invoke
 * rather than the constructor, so ASP.NET Core resolves it from each request's scope while the
 * middleware itself is built once.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using System;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;
using RENBETIX.Extensions.UserProfile.Abstract.Interfaces;
using RENBETIX.Extensions.UserProfile.Abstract.Models;

namespace RENBETIX.Extensions.UserProfile.Middlewares;

public class SecurityRoleMiddleware
{
    private readonly RequestDelegate _Next;
    private readonly ILogger<SecurityRoleMiddleware> _Logger;

    public SecurityRoleMiddleware(RequestDelegate next, ILogger<SecurityRoleMiddleware> logger)
    {
        _Next = next ?? throw new ArgumentNullException(nameof(next));
        _Logger = logger ?? throw new ArgumentNullException(nameof(logger));
    }
    
    public async Task Invoke(Microsoft.AspNetCore.Http.HttpContext context, IUserProfileGetHandler userProfileGetHandler)
    {
        _Logger.LogDebug($"Enter {nameof(Invoke)} {context.Request.Path}");
        try
        {
            // Anonymous requests and other authentication types skip the lookup and pass through
            // unchanged.
            if (context.User != null && context.User.Identity.IsAuthenticated && context.User.Identity.AuthenticationType == "Jwt")
            {
                var userProfile = await userProfileGetHandler.GetAsync().ConfigureAwait(false);
                AddSecurityRoleClaims(context, userProfile);
            }

            // The next component runs after the claims are added, so later authorization sees the
            // extra roles.
            await _Next(context).ConfigureAwait(false);
        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            _Logger.LogDebug($"Leave {nameof(Invoke)} {context.Request.Path}");
        }
    }

    private void AddSecurityRoleClaims(Microsoft.AspNetCore.Http.HttpContext context, UserProfileModel userProfile)
    {
        // A null profile or an empty role list adds no identity at all.
        if (userProfile == null || userProfile.SecurityRoles == null || userProfile.SecurityRoles.Length == 0)
        {
            return;
        }
        
        var securityRoles = userProfile.SecurityRoles.Select(role => role.SecurityRoleToken).ToArray(); 
        // Service tokens are de-duplicated but role tokens are not. For example, roles (A,S1) and
        // (B,S1) yield claims A, B and S1.
        var services = userProfile.SecurityRoles
            .Select(role => role.ServiceToken)
            .Distinct()
            .ToArray();

        var claimsIdentity = new ClaimsIdentity();
        foreach (var securityrole in securityRoles)
        {
            // Role and service tokens both use the standard role claim type, which is also a new
            // ClaimsIdentity's default role claim type, so either can satisfy IsInRole.
            claimsIdentity.AddClaim(new Claim("http://schemas.microsoft.com/ws/2008/06/identity/claims/role", securityrole));
        }
        foreach (var service in services)
        {
            claimsIdentity.AddClaim(new Claim("http://schemas.microsoft.com/ws/2008/06/identity/claims/role", service));
        }

        // A separate identity is added instead of changing the existing one, and it has no
        // authentication type of its own.
        context.User.AddIdentity(claimsIdentity);
    }    
}
