/*
 * Describes an area zone by ID and text; the change mode, lock system and lock code are nullable
 * integers that stay null until set.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TS.Management.Lib.DBContext
{
    public class AreaZones
    {
        public int AreaZoneID { get; set; }
        public String Description { get; set; }
        public Int32? AreaZoneChangeMode { get; set; }
        public Int32? LockSystemID { get; set; }
        public Int32? LockCode { get; set; }
        public DateTime? LastTSUpdate { get; set; }
    }
}
