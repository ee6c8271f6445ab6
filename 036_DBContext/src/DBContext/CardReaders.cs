/*
 * Describes a card reader by the device ID and connection number it sits on; every other setting
 * is nullable and stays null unless set.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TS.Management.Lib.DBContext
{
    public class CardReaders
    {
        /// <summary>
        /// DeviceID and ConnectionNo are non-nullable ints, so an unset reader reads 0 for both
        /// rather than null.
        /// </summary>
        public int DeviceID { get; set; }
        public int ConnectionNo { get; set; }
        public String ReaderType { get; set; }
        public String Description { get; set; }
        public Int32? SubDeviceAdress { get; set; }
        public Int32? Connected { get; set; }
        public Int32? ConnectionType { get; set; }
        public Int32? PinEnabled { get; set; }
        public Int32? TimeZoneId { get; set; }
        public DateTime? LastTSUpdate { get; set; }
    }
}
