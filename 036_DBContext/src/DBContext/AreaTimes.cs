/*
 * Links an access profile, an area zone and a time zone by their integer IDs, with an optional
 * ident mode and an optional lock validity date range.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TS.Management.Lib.DBContext
{
    public class AreaTimes
    {
        public int AccessProfileID { get; set; }
        public int AreaZoneID { get; set; }
        public int TimeZoneID { get; set; }
        public Int32? IdentMode { get; set; }
        public DateTime? LockValidFromDate { get; set; }
        public DateTime? LockValidToDate { get; set; }
        public DateTime? LastTSUpdate { get; set; }
    }
}
