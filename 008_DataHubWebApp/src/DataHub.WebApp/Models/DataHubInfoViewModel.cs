namespace DataHub.WebApp.Models
{
    public class DataHubInfoViewModel
    {
        public string Name { get; set; }

        public string ConnectionUrl { get; set; }
    }
}
