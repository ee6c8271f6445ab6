/*
 * Plain property bag for a request naming an event type, a start point as text, a flag and several
 * token strings; it holds data only.
 */
using System.ComponentModel.DataAnnotations;
using System.Numerics;
using Microsoft.AspNetCore.Http;

namespace DataHub.Service.Models
{
    public class DataHubRequestGetAllEventsAsString
    {
        public string AuthToken { get; set; }

        public string EventType { get; set; }

        /// <summary>
        /// A string rather than a date, so any parsing is left to whatever reads it.
        /// </summary>
        public string EventFrom { get; set; }

        public string MandantToken { get; set; }

        /// <summary>
        /// Nullable, so an omitted flag reads null and stays distinct from false.
        /// </summary>
        public bool? LatestOnly { get; set; }

        public string IdentityToken { get; set; }

        public bool? IsAuthTokenJWT { get; set; }
    }
}
