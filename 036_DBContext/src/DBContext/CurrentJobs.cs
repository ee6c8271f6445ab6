/*
 * Tracks one requested job run: name and parameter text, priority, timeout, request, start and end
 * times, a state code, percent progress, counts of total, not-ready and failed sub-tasks, and
 * trials.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TS.Management.Lib.DBContext
{
    public class CurrentJobs
    {
        /// <summary>
        /// CurrentJobID and ReqID are 64-bit longs, unlike the int IDs that most other records here
        /// use.
        /// </summary>
        public long CurrentJobID { get; set; }
        public long ReqID { get; set; }
        public String Job { get; set; }
        public String JobPara { get; set; }
        public Int32? Priority { get; set; }
        public Int32? TimeOut { get; set; }
        public DateTime? RequestTime { get; set; }
        public DateTime? StartTime { get; set; }
        public DateTime? EndTime { get; set; }
        public Int32? JobState { get; set; }
        public Int32? ProgressPercent { get; set; }
        public Int32? SubTasksTotal { get; set; }
        public Int32? SubTasksNotReady { get; set; }
        public Int32? SubTasksFailed { get; set; }
        public Int32? Trials { get; set; }
    }
}
