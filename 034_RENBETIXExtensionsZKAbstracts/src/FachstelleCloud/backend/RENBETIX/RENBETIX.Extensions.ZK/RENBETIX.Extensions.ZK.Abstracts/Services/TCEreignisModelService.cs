/*
 * Converts an event model's time into a DateTimeOffset, using the offset-bearing field when it is
 * set and otherwise parsing the older text field. The private helper rebuilds the offset-bearing
 * value on local time, and seconds can optionally be dropped.
 */
using RENBETIX.Extensions.ZK.Abstracts.Models;
using System;
using System.Globalization;

namespace RENBETIX.Extensions.ZK.Abstracts.Services
{
    public static class TCEreignisModelService
    {
        public static DateTimeOffset ParseEreigniszeit(TCEreignisModel tcEreignisModel, bool ignoreSeconds)
        {
            if (tcEreignisModel == null)
            {
                throw new ArgumentNullException(nameof(tcEreignisModel));
            }
            DateTimeOffset result;

            if (tcEreignisModel.EreignisZeitDTO == null)
            {
                DateTime parsedZeit;
                // Tries the format without Z first; ParseExact then throws if the text matches
                // neither format or is null.
                DateTime ereignisZeit = DateTime.TryParseExact(tcEreignisModel.EreignisZeit, "yyyy-MM-ddTHH:mm:ss",
                                CultureInfo.CurrentCulture, DateTimeStyles.AssumeLocal, out parsedZeit) ? parsedZeit : DateTime.ParseExact(tcEreignisModel.EreignisZeit, "yyyy-MM-ddTHH:mm:ssZ",
                                                                CultureInfo.CurrentCulture, DateTimeStyles.AssumeLocal);
                result = new DateTimeOffset(ereignisZeit);
            }
            else
            {
                result = CreateCustomZeitstempel(tcEreignisModel.EreignisZeitDTO.Value);
            }

            if (ignoreSeconds)
            {
                // Example: 10:15:42.500 becomes 10:15:00.000 with the same offset.
                result = result.AddSeconds(-1 * result.Second).AddMilliseconds(-1 * result.Millisecond);
            }

            return result;
        }

        private static DateTimeOffset CreateCustomZeitstempel(DateTimeOffset sourceDto)
        {
            // Keeps the wall-clock fields but swaps in the local zone's offset, so 14:00+00:00 on
            // a machine at UTC+1 becomes 14:00+01:00, a different instant.
            TimeSpan localOffset = TimeZoneInfo.Local.GetUtcOffset(sourceDto.DateTime);
            return new DateTimeOffset(sourceDto.Year, sourceDto.Month, sourceDto.Day, sourceDto.Hour, sourceDto.Minute,
                                      sourceDto.Second, sourceDto.Millisecond, localOffset);
        }
    }
}
