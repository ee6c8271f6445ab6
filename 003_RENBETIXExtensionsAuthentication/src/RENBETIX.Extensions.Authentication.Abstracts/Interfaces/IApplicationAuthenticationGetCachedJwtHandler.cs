/*
 * Declares a parameterless call that returns a JWT as a string.
 */
namespace RENBETIX.Extensions.Authentication.Abstracts.Interfaces
{
    public interface IApplicationAuthenticationGetCachedJwtHandler
    {
        string GetCachedJwt();
    }
}
