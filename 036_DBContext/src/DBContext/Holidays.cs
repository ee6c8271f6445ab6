/*
 * Stores one holiday with ID, required date, required day type and description; an unset
 * HolidayDate defaults to DateTime.MinValue.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TS.Management.Lib.DBContext
{
    public class Holidays
    {
        public int HolidayID { get; set; }
        public DateTime HolidayDate { get; set; }
        public int DayType { get; set; }
        public String Description { get; set; }
        public DateTime? LastTSUpdate { get; set; }
    }
}
