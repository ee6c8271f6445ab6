/*
 * Presence of one card code: state, area zone, the time each last changed, the last device, and a
 * required source type that reads 0 when unset.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TS.Management.Lib.DBContext
{
    public class Presence
    {
        public String CardCode { get; set; }
        public Int32? PresenceState { get; set; }
        public DateTime? LastPresenceChange { get; set; }
        public Int32? AreaZone { get; set; }
        public DateTime? LastAreaZoneChange { get; set; }
        public Int32? LastDeviceID { get; set; }
        public int PresenceSourceType { get; set; }
    }
}
