/*
 * Principal carrying an authentication token, its JWT flag and Mandant data, all fixed at
 * construction.
 */
using System;
using System.Security.Principal;

namespace TS.Management.Lib.BusinessLayer.Interfaces.Models;

public class AuthPrincipalModel : IPrincipal
{
    #region Construktoren

    /// <summary>
    /// Throws ArgumentNullException for a null, empty or whitespace token; a null userName leaves
    /// Identity null.
    /// </summary>
    public AuthPrincipalModel(string authToken, bool isJwt, string userName, string mandantToken, string mandantName)
    {
        if (string.IsNullOrWhiteSpace(authToken))
        {
            throw new ArgumentNullException(nameof(authToken));
        }

        IsJWT = isJwt;
        AuthToken = authToken;
        MandantToken = mandantToken;
        MandantName = mandantName;

        if (userName != null)
        {
            Identity = new GenericIdentity(userName);
        }
    }

    public bool IsJWT { get; private set;}

    public string AuthToken { get; private set;}

    public string MandantToken { get; private set;}

    public string MandantName { get; private set;}

    #endregion

    #region IPrincipal Members

    public IIdentity Identity { get; private set;}

    /// <summary>
    /// Grants every role: any string, including null, returns true.
    /// </summary>
    public bool IsInRole(string role)
    {
        return true;
    }

    #endregion
}
