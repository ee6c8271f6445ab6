/*
 * Holds one ID card: its code and UId, enabled T-groups, PIN strings, five account strings with a
 * time, permission values, an access profile reference, a validity date range, G-prefixed presence
 * and area zone fields, lock settings, a disabled value and a person token.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TS.Management.Lib.DBContext
{
    public class IDCards
    {
        public String CardCode { get; set; }
        public String UId { get; set; }
        /// <summary>
        /// EnabledTGroups is the only value-type field that is not nullable, so a card built
        /// without it reads 0.
        /// </summary>
        public long EnabledTGroups { get; set; }
        public Int32? Type { get; set; }
        public String PIN { get; set; }
        public String PinMenace { get; set; }
        public DateTime? AccountTime { get; set; }
        public String Account1 { get; set; }
        public String Account2 { get; set; }
        public String Account3 { get; set; }
        public String Account4 { get; set; }
        public String Account5 { get; set; }
        public Int32? PermKeyInfo { get; set; }
        public Int32? PermKeyOfficial { get; set; }
        public Int32? PermKeySel { get; set; }
        public Int32? PermProject { get; set; }
        public Int32? PermExtended { get; set; }
        public Int32? AccessProfile { get; set; }
        public DateTime? ValidFromDate { get; set; }
        public DateTime? ValidToDate { get; set; }
        public Int32? GPresenceState { get; set; }
        public DateTime? GLastPresenceChange { get; set; }
        public Int32? GAreaZone { get; set; }
        public DateTime? GLastAreaZoneChange { get; set; }
        public Int32? Disabled { get; set; }
        public String Description { get; set; }
        public Int32? LockExpirationHours { get; set; }
        public Int32? LockProfile { get; set; }
        public DateTime? LastTSUpdate { get; set; }
        public Int32? PermAccessRepeat { get; set; }
        /// <summary>
        /// PermGpsTracking and PermBookManual are nullable Booleans with three states (true, false,
        /// null), while the other Perm fields are nullable ints.
        /// </summary>
        public Boolean? PermGpsTracking { get; set; }
        public Boolean? PermBookManual { get; set; }
        public String PersonToken { get; set; }
    }
}
