/*
 * Authorizes only the identity named Script.MAT.System, compared case-insensitively. It never
 * returns false, and instead throws UnauthorizedAccessException for a null identity, a blank name
 * or any other name.
 */
using System;
using System.Security.Principal;

namespace RENBETIX.Extensions.Authentication.Services
{
    public static class AuthorizationScriptMATSystemService
    {
        public static bool IsAuthorized(IIdentity identity)
        {
            if (identity == null) throw new UnauthorizedAccessException("not authorized. Identity null.");
            if (string.IsNullOrWhiteSpace(identity.Name)) throw new UnauthorizedAccessException("not authorized. Identity.Name null or empty.");

            if (identity.Name.Equals("Script.MAT.System", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            // The rejected name goes into the exception message.
            throw new UnauthorizedAccessException($"{identity.Name} not authorized.");
        }
    }
}
