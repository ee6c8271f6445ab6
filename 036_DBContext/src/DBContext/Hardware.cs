/*
 * Registers a device by ID and base type; Parent is a nullable device reference, so a device may
 * be stored without one.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TS.Management.Lib.DBContext
{
    public class Hardware
    {
        public int DeviceID { get; set; }
        public int DeviceBaseType { get; set; }
        public Int32? Parent { get; set; }
        public DateTime? LastTSUpdate { get; set; }
    }
}
