namespace DataHub.WebApp.BusinessLayer.Interfaces
{
    public interface IIdentityManagementUrlResolverClientService
    {
        string GetIdmServiceConnection();

        string GetAuthenticationServiceUrl();
    }
}
