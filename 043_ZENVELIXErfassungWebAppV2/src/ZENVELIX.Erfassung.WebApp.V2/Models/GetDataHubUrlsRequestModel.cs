namespace ZENVELIX.Erfassung.WebApp.V2.Models
{
    public class GetDataHubUrlsRequestModel
    {
    }
}
