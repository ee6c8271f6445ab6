/*
 * Keeps, per scheduler job ID, when that job last ran and the state code of that run.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TS.Management.Lib.DBContext
{
    public class SchedulerJobStates
    {
        public long SchedulerJobID { get; set; }
        public DateTime? LastRun { get; set; }
        public Int32? LastRunJobState { get; set; }
    }
}
