/*
 * Reads the current user's JWT from the System.Web request context. GetJwt wraps InternalGetJwt
 * with entry and exit trace logs, and logs any failure before rethrowing it.
 */
using Microsoft.Extensions.Logging;
using System;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using RENBETIX.Extensions.HttpContext.Abstract.Interfaces;

namespace RENBETIX.Extensions.HttpContext.Handlers;

internal class HttpContextGetJwtHandler : IHttpContextGetJwtHandler
{
    private readonly ILogger<HttpContextGetJwtHandler> _Logger;

    public HttpContextGetJwtHandler(ILogger<HttpContextGetJwtHandler> logger)
    {
        _Logger = logger ?? throw new ArgumentNullException(nameof(logger));
    }


    public String GetJwt()
    {
        _Logger.LogTrace($"Enter {nameof(HttpContextGetJwtHandler)}.{nameof(GetJwt)} ...");
        try
        {
            return InternalGetJwt();
        }
        catch (Exception e)
        {
            _Logger.LogError(e, "Error while getting jwt from httpContext.");
            // Rethrows the original exception with its stack trace, so callers still see the
            // failure after it is logged.
            throw;
        }
        finally
        {
            _Logger.LogTrace($"Leave {nameof(HttpContextGetJwtHandler)}.{nameof(GetJwt)}");
        }
    }

    private String InternalGetJwt()
    {
        var httpContext = System.Web.HttpContext.Current;
        if (httpContext == null)
        {
            throw new Exception("httpContext null");
        }

        // A direct cast: a user that is not an AuthPrincipalModel throws InvalidCastException,
        // while a null user passes the cast and is caught by the check below.
        var user = (AuthPrincipalModel)httpContext.User;
        if (user == null)
        {
            throw new Exception("AuthPrincipalModel null in httpContext");
        }
         
        // The ! only silences the nullable warning; a null token is returned unchanged.
        return user.JWTToken!;
    }
}
