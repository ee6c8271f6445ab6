namespace RENBETIX.Extensions.ZW.Abstracts.Models
{
    using System;
    using System.Collections.Generic;

    using RENBETIX.Extensions.ZW.Abstracts.Enums;

    /// <summary>
    /// The buchung model.
    /// </summary>
    public class BuchungModel
    {
        /// <summary>
        /// Gets or sets the version.
        /// </summary>
        public int Version { get; set; }

        /// <summary>
        /// Gets or sets the zeitstempel.
        /// </summary>
        [Obsolete]
        public DateTime Zeitstempel { get; set; }

        /// <summary>
        /// Gets or sets the zeitstempel DTO.
        /// </summary>
        public DateTimeOffset? ZeitstempelDTO { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is manual.
        /// </summary>
        public bool? IsManual { get; set; }

        /// <summary>
        /// Gets or sets the device info.
        /// </summary>
        public string DeviceInfo { get; set; }

        /// <summary>
        /// Gets or sets the typ.
        /// </summary>
        public BuchungsTypeEnum Typ { get; set; }

        /// <summary>
        /// Gets or sets the person token.
        /// </summary>
        public string PersonToken { get; set; }

        /// <summary>
        /// Gets or sets the user auth token.
        /// </summary>
        [Obsolete]
        public string UserAuthToken { get; set; }

        /// <summary>
        /// Gets or sets the identmedium token.
        /// </summary>
        public string IdentmediumToken { get; set; }

        /// <summary>
        /// Gets or sets the card serial number.
        /// </summary>
        public string CardSerialNumber { get; set; }

        /// <summary>
        /// Gets or sets the photo verification base 64.
        /// </summary>
        [Obsolete]
        public string PhotoVerificationBase64 { get; set; }

        /// <summary>
        /// Gets or sets the latitude.
        /// </summary>
        public double Latitude { get; set; }

        /// <summary>
        /// Gets or sets the longitude.
        /// </summary>
        public double Longitude { get; set; }

        /// <summary>
        /// Gets or sets the comment.
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// Gets or sets the icon id.
        /// </summary>
        public string IconId { get; set; }

        /// <summary>
        /// Gets or sets the anzeige name.
        /// </summary>
        public string AnzeigeName { get; set; }

        /// <summary>
        /// Gets or sets the values.
        /// </summary>
        [Obsolete]
        public Dictionary<string, string> Values { get; set; }

        /// <summary>
        /// Gets or sets the ze buchung aktion name.
        /// </summary>
        public string ZEBuchungAktionName { get; set; }

        /// <summary>
        /// Gets or sets the ze standort.
        /// </summary>
        public string ZEStandort { get; set; }

        /// <summary>
        /// Gets or sets the values order.
        /// </summary>
        [Obsolete]
        public List<string> ValuesOrder { get; set; }

        /// <summary>
        /// Gets or sets the eingabeschritte.
        /// </summary>
        public List<EingabeschrittModel> Eingabeschritte { get; set; }
        
        /// <summary>
        /// Gets or sets the external token.
        /// </summary>
        public string ExternalToken { get; set; }
    }
}
