/*
 * Describes a Besuch: the visitor's name and company, references to a person and a Zutrittsprofil,
 * a validity window from GueltigVon to GueltigBis, and check-in and checkout timestamps with their
 * users. CheckoutTimestamp has a private setter, so code outside this class can read it but not
 * assign it.
 */
namespace ZK.Service.BusinessLayer.Interfaces.Models
{
    using System;
    using ZK.Service;
    using ZK.Service.BusinessLayer.Interfaces.Enums;

    public class BesuchModel : DefaultModel
    {
        #region public properties
        /// <summary>
        /// Nachname
        /// </summary>
        public string Nachname { get; set; }

        /// <summary>
        /// Vorname
        /// </summary>
        public string Vorname { get; set; }

        /// <summary>
        /// Firma
        /// </summary>
        public string Firma { get; set; }

        public Guid RefIdPerson { get; set; }
        public Guid RefIdZutrittsprofil { get; set; }
        public DateTime GueltigVon { get; set; }
        public DateTime GueltigBis { get; set; }
        public DateTime? CheckInTimestamp { get; set; }
        public DateTime? CheckoutTimestamp { get; private set; }
        public string CheckInUser { get; set; }
        public string CheckoutUser { get; set; }

        #endregion


    }
}
