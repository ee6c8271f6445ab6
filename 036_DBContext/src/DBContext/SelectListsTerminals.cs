/*
 * Assigns a select list ID to a terminal's device ID, with an optional last-update time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TS.Management.Lib.DBContext
{
    public class SelectListsTerminals
    {
        public int DeviceID { get; set; }
        public int SelectListID { get; set; }
        public DateTime? LastTSUpdate { get; set; }
    }
}
