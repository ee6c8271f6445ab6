/*
 * One interval of a time zone, linked by TimeZoneID, with a required day list and From and To
 * times held as strings.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TS.Management.Lib.DBContext
{
    public class TimeZoneIntervals
    {
        public int TimeIntervalID { get; set; }
        public int TimeZoneID { get; set; }
        public String TimeFrom { get; set; }
        public String TimeTo { get; set; }
        public int DayList { get; set; }
        public DateTime? LastTSUpdate { get; set; }
    }
}
