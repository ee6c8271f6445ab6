/*
 * Links a select list ID to one of its entry IDs, with an optional last-update time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TS.Management.Lib.DBContext
{
    public class SelectListsSelectListEntries
    {
        public int SelectListID { get; set; }
        public int SelectListEntryID { get; set; }
        public DateTime? LastTSUpdate { get; set; }
    }
}
