/*
 * Root of a time recording profile. It gathers booking actions, employees, export settings, users,
 * person groups, automatic modes and places, along with booking timing options, PIN length limits
 * and display settings. The constructor creates every list and the nested employee and export
 * models, while CorporateDesign and CorporateIdentity start null.
 */
using RENBETIX.Extensions.ZEProfil.Abstracts.Enums;
using System;
using System.Collections.Generic;

namespace RENBETIX.Extensions.ZEProfil.Abstracts.Models
{
    public class ZEProfilModel
    {
        public ZEProfilModel()
        {
            ZEBuchungAktionList = new List<ZEBuchungAktionModel>();
            ZEMitarbeiterProfil = new ZEMitarbeiterProfilModel();
            ZEExportEinstellungen = new ZEExportEinstellungModel();
            ZEUsers = new List<ZEUserModel>();
            ZEPersonengruppen = new List<ZEPersonengruppeModel>();
            ZEAutomatikmodusList = new List<ZEAutomatikmodusModel>();
            ZEOrtList = new List<ZEOrtModel>();
        }

        /// <summary>
        /// Null until set, and separate from ZEMitarbeiterProfil.Version.
        /// </summary>
        public Version Version { get; set; }

        public string MandantToken { get; set; }

        public bool BookingRepeatedWarning { get; set; }

        /// <summary>
        /// Off, which is 0, unless set.
        /// </summary>
        public ZEBookingWildCardModeEnum BookingWildCardMode { get; set; }

        public string BookingWildCardCategory { get; set; }

        /// <summary>
        /// Nullable second counts; null means no value is set.
        /// </summary>
        public int? BookingOkSeconds { get; set; }

        public int? BookingRepeatedPreventSeconds { get; set; }

        public ZEMitarbeiterProfilModel ZEMitarbeiterProfil { get; set; }
        public List<ZEBuchungAktionModel> ZEBuchungAktionList { get; set; }
        public ZEExportEinstellungModel ZEExportEinstellungen { get; set; }
        public List<ZEUserModel> ZEUsers { get; set; }
        public List<ZEPersonengruppeModel> ZEPersonengruppen { get; set; }
        public ZEIdentifikationsmodusEnum? Identifikationsmodus { get; set; }
        public List<ZEAutomatikmodusModel> ZEAutomatikmodusList { get; set; }
        public List<ZEOrtModel> ZEOrtList { get; set; }
        public bool TeamerfassungErlaubt { get; set; }
        public string Name { get; set; }
        public string Standort { get; set; }
        public string ServerZeitzone { get; set; }
        public string DisplayLanguage { get; set; }
        public string HomeDisplayMessage { get; set; }
        /// <summary>
        /// Each bound is nullable on its own; this class does not relate them.
        /// </summary>
        public int? PinIdentifikationMinLength { get; set; }
        public int? PinIdentifikationMaxLength { get; set; }
        public bool? PinIdentifikationPrimary { get; set; }

        /// <summary>
        /// Erstellt man Um ein eigenes Corporate Design für Sichtgeräte hinterlegen zu können.
        /// </summary>
        public ZECorporateDesignModel CorporateDesign { get; set; }
        /// <summary>
        /// Starts null, like CorporateDesign.
        /// </summary>
        public ZECorporateIdentityModel CorporateIdentity { get; set; }
    }
}
