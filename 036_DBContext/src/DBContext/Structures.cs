/*
 * Names a structure by ID, with a type string and an optional device ID and position; its fields
 * are separate records sharing StructureID.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TS.Management.Lib.DBContext
{
    public class Structures
    {
        public int StructureID { get; set; }
        public String StructureName { get; set; }
        public Int32? DeviceID { get; set; }
        public String StructureType { get; set; }
        public Int32? StructurePos { get; set; }
    }
}
