/*
 * One device-level sub-task of a current job, linked by the long CurrentJobID: job name and
 * parameters, priority, timeout, target device, state, request, start and end times and trial
 * number, largely the same fields as the parent job.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TS.Management.Lib.DBContext
{
    public class SubTasksNowToDo
    {
        public long SubTaskID { get; set; }
        public long CurrentJobID { get; set; }
        public String Job { get; set; }
        public String JobPara { get; set; }
        public Int32? Priority { get; set; }
        public Int32? TimeOut { get; set; }
        public Int32? DeviceID { get; set; }
        public Int32? JobState { get; set; }
        public DateTime? RequestTime { get; set; }
        public DateTime? StartTime { get; set; }
        public DateTime? EndTime { get; set; }
        public Int32? TrialNo { get; set; }
    }
}
