/*
 * Link record between a calendar and a holiday, both referenced by integer ID, with its own row ID
 * and optional update time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TS.Management.Lib.DBContext
{
    public class CalendarHoliday
    {
        public int CalendarHolidayID { get; set; }
        public int CalendarID { get; set; }
        public int HolidayID { get; set; }
        public DateTime? LastTSUpdate { get; set; }
    }
}
