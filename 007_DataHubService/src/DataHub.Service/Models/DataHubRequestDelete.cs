/*
 * Request bodies for deleting a mandant's events or messages of one type, each carrying the auth
 * and mandant tokens; the nullable JWT flag stays null when a caller leaves it out.
 */
namespace DataHub.Service.Models
{
    public class DataHubRequestDeleteEventsForMandant
    {
        public string EventType { get; set; }
        public string AuthToken { get; set; }
        public string MandantToken { get; set; }
        public bool? IsAuthTokenJWT { get; set; }
    }

    public class DataHubRequestDeleteMessagesForMandant
    {
        public string MessageType { get; set; }
        public string AuthToken { get; set; }
        public string MandantToken { get; set; }
        public bool? IsAuthTokenJWT { get; set; }
    }
}
