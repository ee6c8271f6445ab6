// Stands in for the maker's IdentityManagement.Client package (heartbeat of a terminal, sent as DataHub event).
using System.Collections.Generic;

namespace IdentityManagement.Client.Models
{
    public class HeartbeatModel
    {
        public string SerialNumber { get; set; }
        public string SoftwareVersion { get; set; }
        public string Type { get; set; }
        public string Host { get; set; }
        public IDictionary<string, string> Values { get; set; }
    }
}
