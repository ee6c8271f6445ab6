namespace ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces.Enums
{
    public enum DataHubConfigurationEnum
    {
        IDM = 0,
        Direct = 1
    }
}
