using System.Collections.Generic;
using RENBETIX.Extensions.ZW.Abstracts.Enums;
using RENBETIX.Extensions.ZW.Abstracts.Models;

namespace ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces.Models
{
    public class BookingModel
    {
        public string PersonToken { get; set; }

        public DateTimeOffset? Zeitstempel { get; set; }

        public BuchungsTypeEnum Typ { get; set; }

        public bool IsManual { get; set; }

        public string DeviceInfo { get; set; }

        public string IdentmediumToken { get; set; }

        public string CardSerialNumber { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public string Comment { get; set; }

        public string IconId { get; set; }

        public string AnzeigeName { get; set; }

        public string ZEBuchungAktionName { get; set; }

        public string ZEStandort { get; set; }

        public List<EingabeschrittModel> Eingabeschritte { get; set; }

        public string ExternalToken { get; set; }
    }
}
