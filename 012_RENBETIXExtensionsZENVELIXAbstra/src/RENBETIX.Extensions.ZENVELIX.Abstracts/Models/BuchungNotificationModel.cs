/*
 * Carries a booking notification as three settable properties: timestamp with offset, booking type
 * and person token.
 */
namespace RENBETIX.Extensions.ZW.Abstracts.Models
{
    using System;

    using RENBETIX.Extensions.ZW.Abstracts.Enums;

    public class BuchungNotificationModel
    {
        public DateTimeOffset Zeitstempel { get; set; }

        public BuchungsTypeEnum BuchungTyp { get; set; }

        public string PersonToken { get; set; }
    }
}
