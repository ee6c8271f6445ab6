/*
 * Declares lookup of an IdmServiceModel by service token.
 */
using IdentityManagement.Service.NSwag;

namespace ZK.Service.BusinessLayer.Interfaces
{
    public interface IIdentityManagementUrlResolverClientService
    {
        IdmServiceModel GetService(string serviceToken);
    }
}
