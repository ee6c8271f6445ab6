namespace CYSAREX.Management.WebApp.BusinessLayer.Interfaces
{
    public interface IAuthenticationTSService
    {
        bool Authenticate(string username, string password);
    }
}
