namespace ZENVELIX.Erfassung.WebApp.V2.Models
{
    public class GetZEProfilRequestModel
    {
        public DateTime? LatestSendedDt { get; set; }

        public string UserIdentity { get; set; }

        public string FromDataHubUrl { get; set; }
    }
}
