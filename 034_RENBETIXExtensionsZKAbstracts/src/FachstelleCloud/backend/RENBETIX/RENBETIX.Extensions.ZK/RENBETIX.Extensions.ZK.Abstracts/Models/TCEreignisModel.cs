using System;

namespace RENBETIX.Extensions.ZK.Abstracts.Models
{
    /// <summary>
    /// TCEreignisModel
    /// </summary>
    public class TCEreignisModel
    {
        #region Properties

        /// <summary>
        /// Id des Ereignisses
        /// </summary>
        public long EreignisLogId { get; set; }


        /// <summary>
        /// Type des Ereignisses
        /// </summary>
        public int EreignisLogTyp { get; set; }


        /// <summary>
        /// Ereigniszeit im Format yyyy-MM-ddTHH:mm:ss (mit TC und DTU Uhrzeit)
        /// </summary>
        [Obsolete("Use EreignisZeitDTO")]
        public string EreignisZeit { get; set; }

        /// <summary>
        /// Ereigniszeit inkl. Zeitzone-Offset zum Zeitpunkt wo die Eeignis erzeugt wurde.
        /// Somit wird das Ereignis richtig representiert
        /// </summary>
        public DateTimeOffset? EreignisZeitDTO { get; set; }

        /// <summary>
        /// Geräte-Adresse
        /// </summary>
        public string GeraeteAdresse { get; set; }


        /// <summary>
        /// Token der Person
        /// </summary>
        public string PersonToken { get; set; }


        /// <summary>
        /// UID des betroffenen Mediums
        /// </summary>
        public string IdentMediumKey { get; set; }


        /// <summary>
        /// Infotext
        /// </summary>
        public string InfoText { get; set; }


        /// <summary>
        /// Token des Eingangs
        /// </summary>
        public string RefEingangToken { get; set; }

        /// <summary>
        /// Held as a string and never parsed here; ParseEreigniszeit reads only EreignisZeitDTO and
        /// EreignisZeit.
        /// </summary>
        public string Sended { get; set; }
        #endregion Properties
    }
}
