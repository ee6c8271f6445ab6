using RENBETIX.Extensions.IDM.Abstracts.Interfaces;

namespace DataHub.WebApp.BusinessLayer.Interfaces
{
    public interface IDataHubSecurityRoleDefinitionService : ISecurityRoleDefinitionService
    {
    }
}
