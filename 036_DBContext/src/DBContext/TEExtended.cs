/*
 * Adds one named string value to the event with the same TEventID.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TS.Management.Lib.DBContext
{
    public class TEExtended
    {
        public int TEventID { get; set; }
        public String FieldName { get; set; }
        public String FieldValue { get; set; }
    }
}
