/*
 * Links an entrance ID to an area zone ID, with an optional last-update time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TS.Management.Lib.DBContext
{
    public class EnteredAreaZonesEntrances
    {
        public int EntranceID { get; set; }
        public int AreaZoneID { get; set; }
        public DateTime? LastTSUpdate { get; set; }
    }
}
