/*
 * Defines a select list by ID, name and description, with an optional list type and last-update
 * time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TS.Management.Lib.DBContext
{
    public class SelectLists
    {
        public int SelectListID { get; set; }
        public String Description { get; set; }
        public String Name { get; set; }
        public Int32? ListType { get; set; }
        public DateTime? LastTSUpdate { get; set; }
    }
}
