/*
 * Status of a terminal by device ID: licence value, connection state and test values, last good
 * and failed connection times, quality percent, last error text, operating mode with serial
 * number, last successful event fetch, hardware definition, time setting, reset and sync, plus
 * boot and RAM-init times and host.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TS.Management.Lib.DBContext
{
    public class TerminalStates
    {
        public int DeviceID { get; set; }
        public Int32? IsLicensed { get; set; }
        /// <summary>
        /// ConnStates and ConnTests are nullable decimals, not integers like the other counters
        /// here.
        /// </summary>
        public decimal? ConnStates { get; set; }
        public decimal? ConnTests { get; set; }
        public DateTime? ConnLastOk { get; set; }
        public DateTime? ConnLastErr { get; set; }
        public Int32? ConnQoSPercent { get; set; }
        public String LastErrorMessage { get; set; }
        public DateTime? TEGetLastCompleteOk { get; set; }
        public String OpMode { get; set; }
        public DateTime? LastGetOpModeOk { get; set; }
        public String SerialNumberOpMode { get; set; }
        public DateTime? HWDefLastCompleteOk { get; set; }
        public DateTime? SetTimeLastCompleteOk { get; set; }
        public DateTime? ResetLastCompleteOk { get; set; }
        public DateTime? SyncLastOk { get; set; }
        public DateTime? LastTermBoot { get; set; }
        public DateTime? LastRamInit { get; set; }
        public String Host { get; set; }
    }
}
