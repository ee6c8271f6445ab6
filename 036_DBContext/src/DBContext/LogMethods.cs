/*
 * Pairs a method name with the nullable time it was last logged.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TS.Management.Lib.DBContext
{
    public class LogMethods
    {
        public String Method { get; set; }
        public DateTime? LastLog { get; set; }
    }
}
