using System;

namespace DataHub.Database.Entities
{
    public class TabDataStore
    {
        public Guid Id { get; set; }

        public DateTime Sended { get; set; }

        public int Direction { get; set; }

        public string Type { get; set; }

        public string Identitytoken { get; set; }

        public string Data { get; set; }

        public string Mandanttoken { get; set; }

        public string Tag { get; set; }

        public DateTimeOffset? DataTimeStamp { get; set; }
    }
}
