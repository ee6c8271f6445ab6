/*
 * Holds query filters: event type, count, start, token strings, a flag, a tag list and an optional
 * ZeitspanneVon–ZeitspanneBis range.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Numerics;
using Microsoft.AspNetCore.Http;

namespace DataHub.Service.Models
{
    public class DataHubV2RequestGetEvents
    {
        public string EventType { get; set; }

        /// <summary>
        /// Nullable here, unlike the older request types, so omission reads null rather than 0.
        /// </summary>
        public int? NumberOfEvents { get; set; }

        /// <summary>
        /// Null when not given, instead of DateTime.MinValue.
        /// </summary>
        public DateTime? EventFrom { get; set; }

        public string MandantToken { get; set; }

        public bool? LatestOnly { get; set; }

        public string IdentityToken { get; set; }
        /// <summary>
        /// May be null when omitted.
        /// </summary>
        public List<string> Tags { get; set; }
        public DateTime? ZeitspanneVon { get; set; }
        public DateTime? ZeitspanneBis { get; set; }
    }
}
