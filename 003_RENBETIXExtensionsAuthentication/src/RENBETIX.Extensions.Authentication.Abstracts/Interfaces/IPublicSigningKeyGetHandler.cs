/*
 * Declares a parameterless call that returns a signing key as a string.
 */
namespace RENBETIX.Extensions.Authentication.Abstracts.Interfaces
{
    public interface IPublicSigningKeyGetHandler
    {
        string GetSigningKey();
    }
}
