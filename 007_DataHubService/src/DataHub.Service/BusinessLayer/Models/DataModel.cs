using System;

namespace DataHub.Service.BusinessLayer.Models
{
    public class DataModel
    {
        public Guid Id { get; set; }

        public string IdentityToken { get; set; }

        public string Type { get; set; }

        public DateTime Sended { get; set; }

        public string Data { get; set; }

        public string MandantToken { get; set; }

        public string Tag { get; set; }

        public DateTimeOffset? DataTimeStamp { get; set; }
    }
}
