/*
 * Holds one access profile record: an integer ID, a free-text description and an optional
 * last-update timestamp.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TS.Management.Lib.DBContext
{
    public class AccessProfiles
    {
        public int AccessProfileID { get; set; }
        public String Description { get; set; }
        public DateTime? LastTSUpdate { get; set; }
    }
}
