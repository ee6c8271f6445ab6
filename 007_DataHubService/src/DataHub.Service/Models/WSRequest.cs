/*
 * Filter for fetching events by type, optional start time, mandant and identity tokens, tags and a
 * latest-only switch; nullable fields stay null when omitted.
 */
using System;
using System.Collections.Generic;

namespace DataHub.Service.Models
{
    public class DataHubRequestGetAllEvents
    {
        public string AuthToken { set; get; }
        public string EventType { set; get; }
        public DateTime? EventFrom { set; get; }
        public string MandantToken { set; get; }
        public bool? LatestOnly { set; get; }
        public string IdentityToken { set; get; }
        public List<string> Tags { set; get; }
        public bool? IsAuthTokenJWT { set; get; }
    }
}
