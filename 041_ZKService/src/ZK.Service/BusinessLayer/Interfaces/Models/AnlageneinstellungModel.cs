/*
 * Carries Anlage settings on top of DefaultModel: an optional time-zone reference, an Anlage type,
 * a Berechtigungsgueltigkeit type, and optional hours, time-of-day and days values.
 */
using System;

namespace ZK.Service.BusinessLayer.Interfaces.Models
{
    using RENBETIX.Extensions;
    using System.Data.SqlTypes;
    using ZK.Service.BusinessLayer.Interfaces.Enums;

    public class AnlageneinstellungModel : DefaultModel
    {
        public Guid? RefIdZeitzone { get; set; }
        public AnlageTypeEnum AnlageType { get; set; }
        public BerechtigungsgueltigkeitTypeEnum BerechtigungsgueltigkeitType { get; set; }
        public int? Stunden { get; set; }
        public TimeSpan? Uhrzeit { get; set; }
        public int? Tage { get; set; }


    }
}
