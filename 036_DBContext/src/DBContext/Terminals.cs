/*
 * Configuration of one terminal identified by device ID: device type, protocol, required T-group
 * and connection type, address and serial-port text, and many nullable mode and timeout settings
 * for PINs, card codes, booking, doors, locks and logging. It refers to select lists, time zones
 * and a calendar by nullable integer IDs and carries a mandant token, as the terminal
 * authentication record does.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TS.Management.Lib.DBContext
{
    public class Terminals
    {
        public int DeviceID { get; set; }
        public String DeviceType { get; set; }
        public String Protocol { get; set; }
        /// <summary>
        /// TGroup and ConnectionType are the only required ints besides DeviceID, so a terminal
        /// built without them reads 0 for both.
        /// </summary>
        public int TGroup { get; set; }
        public int ConnectionType { get; set; }
        public String Description { get; set; }
        public String IPAdress { get; set; }
        public String DeviceAdress { get; set; }
        public String SerialNumber { get; set; }
        public String SerialPortPara { get; set; }
        public String ConnectionPara { get; set; }
        public Int32? Disabled { get; set; }
        public Int32? InfoSelectList { get; set; }
        public Int32? FGSelectList { get; set; }
        public Int32? GoKeyDefaultTimeZone { get; set; }
        public Int32? ComeKeyDefaultTimeZone { get; set; }
        public Int32? HandlingErrorMode { get; set; }
        public Int32? KeylessEventRecordingMode { get; set; }
        /// <summary>
        /// PinLen and PinPos form a pair like CardCodeLen and CardCodePos further down; any of them
        /// may be null independently of PinMode.
        /// </summary>
        public Int32? PinMode { get; set; }
        public Int32? PinLen { get; set; }
        public Int32? PinPos { get; set; }
        public Int32? DoorOpenMode { get; set; }
        public Int32? SummerTimeChangeMode { get; set; }
        public Int32? KeyAssignmentMode { get; set; }
        public Int32? DialogTextMode { get; set; }
        public Int32? InfoDisplayMode { get; set; }
        public Int32? PocketCheckMode { get; set; }
        public Int32? CardCodeLen { get; set; }
        public Int32? CardCodePos { get; set; }
        public Int32? CalendarID { get; set; }
        public Int32? GlobalTimeZone { get; set; }
        public Int32? DeviceLogMode { get; set; }
        public Int32? EventLogMode { get; set; }
        public Int32? BookOkTimeOut { get; set; }
        public Int32? BookLogicalOrder { get; set; }
        public Int32? BookLockTimeOut { get; set; }
        public Int32? BookSecondsEnabled { get; set; }
        public Int32? LockWriteMode { get; set; }
        public Int32? ShowExternalInputTimeOut { get; set; }
        public Int32? AccessControl { get; set; }
        public Int32? RelayswitchTimeZone { get; set; }
        public DateTime? LastTSUpdate { get; set; }
        public String MandantToken { get; set; }
    }
}
