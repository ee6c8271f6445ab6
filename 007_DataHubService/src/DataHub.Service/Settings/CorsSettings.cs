/*
 * Holds the list of allowed origins for CORS configuration.
 */
using System.Collections.Generic;

namespace DataHub.Service.Settings
{
    public class CorsSettings
    {
        public IEnumerable<string> AllowedOrigins { get; set; }
    }
}
