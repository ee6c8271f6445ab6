/*
 * One select-list entry with display text, key string, sort order, type, optional expiry date and
 * disabled value; which lists contain it is held in the separate list-to-entry link record.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TS.Management.Lib.DBContext
{
    public class SelectListEntries
    {
        public int SelectListEntryID { get; set; }
        public String EntryText { get; set; }
        public String EntryKey { get; set; }
        public Int32? OrderKey { get; set; }
        public Int32? EntryType { get; set; }
        public DateTime? ValidToDate { get; set; }
        public Int32? Disabled { get; set; }
        public DateTime? LastTSUpdate { get; set; }
    }
}
