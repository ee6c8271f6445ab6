/*
 * Defines a scheduled job: name, description, parameters, priority and timeout, a required cycle
 * in seconds with an optional offset, and limits by day list, time window and date range.
 * TimeFrom, TimeTo, ExecTime and ExecLatestTime are strings, not time types.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TS.Management.Lib.DBContext
{
    public class SchedulerJobs
    {
        public long SchedulerJobID { get; set; }
        public String Job { get; set; }
        public String Description { get; set; }
        /// <summary>
        /// CycleSeconds is a required int and reads 0 if never set.
        /// </summary>
        public Int32 CycleSeconds { get; set; }
        public Int32? CycleSecondsOffSet { get; set; }
        public String JobPara { get; set; }
        public Int32? Priority { get; set; }
        public Int32? TimeOut { get; set; }
        public Int32? DayList { get; set; }
        public String TimeFrom { get; set; }
        public String TimeTo { get; set; }
        public DateTime? DateFrom { get; set; }
        public DateTime? DateTo { get; set; }
        public Int32? Disabled { get; set; }
        public DateTime? LastTSUpdate { get; set; }
        public String ExecTime { get; set; }
        public String ExecLatestTime { get; set; }
    }
}
