/*
 * One data-check log entry: required ID, time and category, with subcategory, table name, message,
 * details, effect mode and condition all held as strings.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TS.Management.Lib.DBContext
{
    public class LogDataCheck
    {
        public int ID { get; set; }
        public DateTime Time { get; set; }
        public int LogCategory { get; set; }
        public String LogSCategory { get; set; }
        public String TableName { get; set; }
        public String Message { get; set; }
        public String Details { get; set; }
        public String EffectMode { get; set; }
        public String Condition { get; set; }
    }
}
