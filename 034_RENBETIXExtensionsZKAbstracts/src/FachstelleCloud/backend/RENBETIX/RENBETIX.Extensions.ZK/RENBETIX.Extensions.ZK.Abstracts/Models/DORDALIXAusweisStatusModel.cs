using System;
using RENBETIX.Extensions.ZK.Abstracts.Enums;

namespace RENBETIX.Extensions.ZK.Abstracts.Models
{
    /// <summary>
    /// Timestamp is a DateTime without offset, so its Kind decides how it is read. Left unset, it
    /// is DateTime.MinValue and Status is keine.
    /// </summary>
    public class DORDALIXAusweisStatusModel
    {
        #region Properties

        /// <summary>
        /// Die Uid des betroffenen Ausweises
        /// </summary>
        public string Uid { get; set; }


        /// <summary>
        /// Zeitpunkt der Meldung
        /// </summary>
        public DateTime Timestamp { get; set; }


        /// <summary>
        /// KeyIdHexString
        /// </summary>
        public string KeyIdHexString { get; set; }


        /// <summary>
        /// Generation des Schlüssels
        /// </summary>
        public int KeyGeneration { get; set; }


        /// <summary>
        /// Inhaber des Ausweises
        /// </summary>
        public string AnzeigeName { get; set; }


        /// <summary>
        /// Der Status des Ausweises
        /// </summary>
        public AusweisStatusEnum Status { get; set; }

        #endregion Properties
    }
}
