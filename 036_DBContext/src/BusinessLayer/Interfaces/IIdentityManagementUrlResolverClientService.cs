using IdentityManagement.Service.NSwag;

namespace TS.Management.Lib.BusinessLayer.Interfaces;

/// <summary>
/// Supplies the IdmServiceModel of the authentication service.
/// </summary>
public interface IIdentityManagementUrlResolverClientService
{
    IdmServiceModel GetAuthenticationService();
}
