/*
 * Declares two overloads returning a JWT string: one from a token, one from name and key.
 */
namespace RENBETIX.Extensions.Authentication.Abstracts.Interfaces
{
    public interface IApplicationAuthenticationGetJwtHandler
    {
        string GetJwtToken(string appJwtToken);
        string GetJwtToken(string appName, string appKey);
    }
}
