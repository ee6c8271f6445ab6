/*
 * Describes one employee in a profile: identity fields, categories, groups, messages,
 * identification media, optional feature switches and a picture. The constructor creates all four
 * lists empty, so callers can add to them without null checks unless a setter later replaces one
 * with null.
 */
using RENBETIX.Extensions.ZEProfil.Abstracts.Enums;
using System.Collections.Generic;

namespace RENBETIX.Extensions.ZEProfil.Abstracts.Models
{
    public class ZEMitarbeiterModel
    {
        public ZEMitarbeiterModel()
        {
            ZEMessageList = new List<ZEMessageModel>();
            ZEIdentmediumList = new List<ZEIdentmediumModel>();
            Kategorien = new List<string>();
            Gruppen = new List<string>();
        }

        public string PersonToken { get; set; }
        public string Nachname { get; set; }
        public string Vorname { get; set; }
        public string Personalnummer { get; set; }
        public string AnzeigeName { get; set; }
        public string Titel { get; set; }
        public string Anrede { get; set; }
        public List<string> Kategorien { get; set; }

        /// <summary>
        /// Three nullable flags; null is kept apart from false.
        /// </summary>
        public bool? EnabledPhotoVerification { get; set; }

        public bool? EnabledGPSTracking { get; set; }

        public bool? EnabledManualBooking { get; set; }

        public List<ZEMessageModel> ZEMessageList { get; set; }

        public List<ZEIdentmediumModel> ZEIdentmediumList { get; set; }

        public List<string> Gruppen { get; set; }

        /// <summary>
        /// Data:Image/'x';base64
        /// </summary>
        public string Bild { get; set; }
    }
}
