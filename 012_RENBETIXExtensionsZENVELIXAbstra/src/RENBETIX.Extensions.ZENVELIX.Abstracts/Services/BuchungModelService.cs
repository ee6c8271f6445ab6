/*
 * Turns a booking's timestamp into a DateTimeOffset carrying the local machine's offset,
 * optionally cut to whole minutes. ParseZeitstempel prefers ZeitstempelDTO and falls back to the
 * obsolete Zeitstempel; the helper keeps the DTO's clock fields and swaps in the local offset.
 */
namespace RENBETIX.Extensions.ZW.Abstracts.Services
{
    using System;

    using RENBETIX.Extensions.ZW.Abstracts.Models;

    /// <summary>
    /// The buchung model service.
    /// </summary>
    public static class BuchungModelService
    {
        public static DateTimeOffset ParseZeitstempel(BuchungModel buchungModel, bool ignoreSeconds)
        {
            if (buchungModel == null)
            {
                throw new ArgumentNullException(nameof(buchungModel));
            }

            DateTimeOffset zeitstempel;

            if(!buchungModel.ZeitstempelDTO.HasValue){
                // The DateTime's Kind sets the starting offset (zero for Utc, local otherwise)
                // before ToLocalTime converts the instant.
                zeitstempel = new DateTimeOffset(buchungModel.Zeitstempel).ToLocalTime();
            }
            else
            {
                zeitstempel = BuchungModelService.CreateCustomZeitstempel(buchungModel.ZeitstempelDTO.Value);
            }

            // Truncation example: 08:15:42.350 becomes 08:15:00.000, with the offset unchanged.
            if (!ignoreSeconds)
            {
                return zeitstempel;
            }

            // cut off the seconds
            zeitstempel = zeitstempel.AddSeconds(-1 * zeitstempel.Second).AddMilliseconds(-1 * zeitstempel.Millisecond);

            return zeitstempel;
        }

        /// <summary>
        /// The create custom zeitstempel.
        /// </summary>
        /// <param name="sourceDto">
        /// The source DTO.
        /// </param>
        /// <returns>
        /// The <see cref="DateTimeOffset"/>.
        /// </returns>
        private static DateTimeOffset CreateCustomZeitstempel(DateTimeOffset sourceDto)
        {
            // Example at local +02:00: 10:00+00:00 becomes 10:00+02:00, a different instant; the
            // offset is taken for that date.
            var localOffset = TimeZoneInfo.Local.GetUtcOffset(sourceDto.DateTime);
            return new DateTimeOffset(
                sourceDto.Year,
                sourceDto.Month,
                sourceDto.Day,
                sourceDto.Hour,
                sourceDto.Minute,
                sourceDto.Second,
                sourceDto.Millisecond,
                localOffset);
        }
    }
}
