using System;

namespace ZK.Service.BusinessLayer.Helper
{
    public static class DateTimeHelper
    {
        #region DateTime

        public static DateTime FirstOfMinute(this DateTime dateTime)
        {
            return new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, 0, 0, dateTime.Kind);
        }

        public static DateTime LastOfMinute(this DateTime dateTime)
        {
            return dateTime.FirstOfMinute().AddMinutes(1).AddTicks(-1);
        }

        public static DateTime FirstOfDay(this DateTime dateTime)
        {
            return dateTime.Date;
        }

        public static DateTime LastOfDay(this DateTime dateTime)
        {
            return dateTime.Date.AddDays(1).AddTicks(-1);
        }

        #endregion

        #region DateTime?

        public static DateTime? FirstOfMinute(this DateTime? dateTime)
        {
            return dateTime?.FirstOfMinute();
        }

        public static DateTime? LastOfMinute(this DateTime? dateTime)
        {
            return dateTime?.LastOfMinute();
        }

        public static DateTime? FirstOfDay(this DateTime? dateTime)
        {
            return dateTime?.FirstOfDay();
        }

        public static DateTime? LastOfDay(this DateTime? dateTime)
        {
            return dateTime?.LastOfDay();
        }

        #endregion
    }
}
