using DataHub.Service.BusinessLayer.Interfaces;

namespace DataHub.Service.BusinessLayer.Services
{
    public class IdentityManagementClientService : IIdentityManagementClientService
    {
    }
}
