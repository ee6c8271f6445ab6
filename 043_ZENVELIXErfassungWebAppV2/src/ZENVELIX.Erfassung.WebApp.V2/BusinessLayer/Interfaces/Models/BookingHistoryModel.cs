using System.Collections.Generic;
using RENBETIX.Extensions.ZW.Abstracts.Enums;
using RENBETIX.Extensions.ZW.Abstracts.Models;

namespace ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces.Models
{
    public class BookingHistoryModel
    {
        public string PersonToken { get; set; }

        public DateTime Zeitstempel { get; set; }

        public DateTimeOffset? ZeitstempelDTO { get; set; }

        public bool IsManual { get; set; }

        public BuchungsTypeEnum Typ { get; set; }

        public string IconId { get; set; }

        public string AnzeigeName { get; set; }

        public string ZEBuchungAktionName { get; set; }

        public string ZEStandort { get; set; }

        public string Comment { get; set; }

        public List<EingabeschrittModel> Eingabeschritte { get; set; }
    }
}
