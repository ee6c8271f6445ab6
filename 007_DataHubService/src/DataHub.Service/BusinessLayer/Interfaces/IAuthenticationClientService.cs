namespace DataHub.Service.BusinessLayer.Interfaces
{
    public interface IAuthenticationClientService
    {
        bool CheckAuthenticationTokenValid(string authenticationToken, bool isAuthTokenJWT = false);
    }
}
