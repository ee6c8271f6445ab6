namespace DataHub.WebApp.BusinessLayer.Enums
{
    public enum SendedOption
    {
        last60min,
        last6h,
        last24h,
        last7d,
        custmzd
    }
}
