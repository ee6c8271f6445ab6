/*
 * Holds a door's settings on a device, addressed by device ID and connection number: type and
 * description text, timing values, opening mode, current state and its time, an unlocking time
 * zone, connection values and a PIN.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TS.Management.Lib.DBContext
{
    public class Doors
    {
        public int DeviceID { get; set; }
        public int ConnectionNo { get; set; }
        public String DoorType { get; set; }
        public String Description { get; set; }
        public Int32? SubDeviceAdress { get; set; }
        public Int32? UnblockingTime { get; set; }
        public Int32? MonitoringTime { get; set; }
        public Int32? DoorOpeningMode { get; set; }
        public Int32? DoorState { get; set; }
        public Int32? DoorStateTime { get; set; }
        public Int32? UnLockingTimeZone { get; set; }
        public Int32? Connected { get; set; }
        public Int32? ConnectionType { get; set; }
        /// <summary>
        /// Pin is a string, so leading zeros survive: "0042" keeps four characters, while an int
        /// would store 42.
        /// </summary>
        public String Pin { get; set; }
        public DateTime? LastTSUpdate { get; set; }
    }
}
