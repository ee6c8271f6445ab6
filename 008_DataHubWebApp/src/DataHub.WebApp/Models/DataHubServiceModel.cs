namespace DataHub.WebApp.Models
{
    public class DataHubServiceModel
    {
        public string Name { get; set; }

        public string ConnectionUrl { get; set; }
    }
}
