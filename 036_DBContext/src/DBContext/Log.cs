/*
 * One log record: required ID, time and category, plus optional subcategory, device, protocol,
 * message, details, method, result, duration, thread name and app memory.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TS.Management.Lib.DBContext
{
    public class Log
    {
        public int ID { get; set; }
        public DateTime Time { get; set; }
        public int LogCategory { get; set; }
        public String LogSCategory { get; set; }
        public Int32? DeviceID { get; set; }
        public String Protocol { get; set; }
        public String Message { get; set; }
        public String Details { get; set; }
        public String Method { get; set; }
        public String Result { get; set; }
        public Int32? Duration { get; set; }
        public String Thread { get; set; }
        /// <summary>
        /// AppMemory is Int64, so values above 2,147,483,647 fit, which an Int32 could not hold.
        /// </summary>
        public Int64? AppMemory { get; set; }
    }
}
