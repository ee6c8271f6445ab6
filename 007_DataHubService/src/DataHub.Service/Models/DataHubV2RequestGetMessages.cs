/*
 * Holds message filters: sender token, type, start, MandantToken, a flag and a
 * ZeitspanneVon–ZeitspanneBis range.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Numerics;
using Microsoft.AspNetCore.Http;

namespace DataHub.Service.Models
{
    public class DataHubV2RequestGetMessages
    {
        public string FromIdentityToken { get; set; }

        public string MessageType { get; set; }

        /// <summary>
        /// Nullable, so omission reads null.
        /// </summary>
        public DateTime? MessageFrom { get; set; }

        public string MandantToken { get; set; }

        public bool? LatestOnly { get; set; }
        /// <summary>
        /// Both range ends are nullable, so either end may be left open.
        /// </summary>
        public DateTime? ZeitspanneVon { get; set; }
        public DateTime? ZeitspanneBis { get; set; }
    }
}
