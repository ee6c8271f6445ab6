/*
 * Joins a card reader and a door, both required int references, into an entrance with optional
 * outgoing area zone, locking time zone, recording mode and lock code.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TS.Management.Lib.DBContext
{
    public class Entrances
    {
        public int EntranceID { get; set; }
        public int CardReader { get; set; }
        public int Door { get; set; }
        public Int32? OutGoingAreaZone { get; set; }
        public String Description { get; set; }
        public Int32? LockingTimeZone { get; set; }
        public Int32? TimeRecordingMode { get; set; }
        public DateTime? LastTSUpdate { get; set; }
        public Int32? LockCode { get; set; }
    }
}
