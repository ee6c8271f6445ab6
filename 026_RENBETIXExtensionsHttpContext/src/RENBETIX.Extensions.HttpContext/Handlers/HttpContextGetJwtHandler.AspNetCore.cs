using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using System;
using RENBETIX.Extensions.Authentication.Abstracts.Constants;
using RENBETIX.Extensions.HttpContext.Abstract.Interfaces;

namespace RENBETIX.Extensions.HttpContext.Handlers;

internal class HttpContextGetJwtHandler : IHttpContextGetJwtHandler
{
    private readonly ILogger<HttpContextGetJwtHandler> _Logger;
    private readonly IHttpContextAccessor _HttpContextAccessor;

    public HttpContextGetJwtHandler(ILogger<HttpContextGetJwtHandler> logger, IHttpContextAccessor httpContextAccessor)
    {
        _Logger = logger ?? throw new ArgumentNullException(nameof(logger));
        _HttpContextAccessor = httpContextAccessor ?? throw new ArgumentNullException(nameof(httpContextAccessor));
    }

    /// <summary>
    /// Returns the JWT claim value of the current user. Returns null when there is no user or no
    /// such claim.
    /// </summary>
    public String GetJwt()
    {
        _Logger.LogTrace($"Enter {nameof(HttpContextGetJwtHandler)}.{nameof(GetJwt)} ...");
        // Failures are logged here and then rethrown unchanged, so callers still see the original
        // exception.
        try
        {
            return InternalGetJwt();
        }
        catch (Exception e)
        {
            _Logger.LogError(e, "Error while getting jwt from httpContext.");
            throw;
        }
        finally
        {
            _Logger.LogTrace($"Leave {nameof(HttpContextGetJwtHandler)}.{nameof(GetJwt)}");
        }
    }

    private String InternalGetJwt()
    {
        var httpContext = _HttpContextAccessor.HttpContext;
        // There is no current request, for example when called outside request handling. Throwing
        // here makes GetJwt log the error and rethrow it.
        if (httpContext == null)
        {
            throw new Exception("httpContext null");
        }

        return httpContext.User?.FindFirst(ClaimTypeConstants.JWTToken)?.Value;
    }
}
