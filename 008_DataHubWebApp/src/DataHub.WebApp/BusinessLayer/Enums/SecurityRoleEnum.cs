namespace DataHub.WebApp.BusinessLayer.Enums
{
    public enum SecurityRoleEnum
    {
        DataHubWebApp,
        DataHubWebApp_Info
    }
}
