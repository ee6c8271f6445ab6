using IdentityManagement.Service.NSwag;

namespace DataHub.WebApp.BusinessLayer.Interfaces
{
    public interface IIdentityManagementClientService
    {
        IdmServiceModel[] GetServicesByCategoryForMandant(string mandantToken);
    }
}
