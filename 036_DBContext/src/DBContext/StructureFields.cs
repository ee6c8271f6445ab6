/*
 * One field of a structure, placed by structure ID and required position, with an optional length,
 * a required type code and a name.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TS.Management.Lib.DBContext
{
    public class StructureFields
    {
        public int StructureID { get; set; }
        public int FieldPos { get; set; }
        public Int32? FieldLen { get; set; }
        public int FieldType { get; set; }
        public String FieldName { get; set; }
    }
}
