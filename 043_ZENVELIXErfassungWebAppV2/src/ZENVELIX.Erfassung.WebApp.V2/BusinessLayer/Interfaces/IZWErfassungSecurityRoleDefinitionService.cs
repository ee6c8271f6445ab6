using RENBETIX.Extensions.IDM.Abstracts.Models;

namespace ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces
{
    public interface IZWErfassungSecurityRoleDefinitionService
    {
        IdmSecurityRoleDefinitionModel[] GetAllSecurityRoleModels();
    }
}
