/*
 * Records, per card code and device ID, the state last sent to that device: send time and data
 * text, validity then and now, a ToSendNow value, update effect mode and lock key-code dates.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TS.Management.Lib.DBContext
{
    public class IDCardSetStates
    {
        public String CardCode { get; set; }
        public int DeviceID { get; set; }
        /// <summary>
        /// LastTSUpdateInLastSetting is the only non-nullable date here and reads DateTime.MinValue
        /// when unset.
        /// </summary>
        public DateTime LastTSUpdateInLastSetting { get; set; }
        public DateTime? LastSendTime { get; set; }
        public Int32? ValidityInLastSetting { get; set; }
        public Int32? ValidityNow { get; set; }
        public Int32? ToSendNow { get; set; }
        public Int32? UpdateEffectMode { get; set; }
        public DateTime? LockLastKeyCodeUpdate { get; set; }
        public DateTime? LockLastKeyCodeExpirationDate { get; set; }
        public String LastSendData { get; set; }
    }
}
