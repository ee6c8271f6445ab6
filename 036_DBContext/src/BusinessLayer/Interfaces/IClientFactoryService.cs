/*
 * Creates authentication clients and identity-management clients bound to a token and its JWT
 * flag.
 */
namespace TS.Management.Lib.BusinessLayer.Interfaces;

public interface IClientFactoryService
{
    IAuthenticationClientService CreateAuthenticationClient();
    IIdentityManagementClientService CreateIdentityManagementClient(string authToken, bool isJwt);
}
