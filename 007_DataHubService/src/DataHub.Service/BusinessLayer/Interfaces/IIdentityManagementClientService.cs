namespace DataHub.Service.BusinessLayer.Interfaces
{
    public interface IIdentityManagementClientService
    {
    }
}
