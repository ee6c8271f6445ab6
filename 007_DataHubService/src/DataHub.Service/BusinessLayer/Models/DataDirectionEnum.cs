namespace DataHub.Service.BusinessLayer.Models
{
    public enum DataDirectionEnum
    {
        Event = 0,
        Message = 1
    }
}
