namespace ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Enums
{
    public enum SecurityRoleEnum
    {
        ZWErfassungWebApp
    }
}
