/*
 * Describes a booking action and its follow-up rules. ZEProfilModel holds a list of these, and
 * each action owns a list of ZEBuchungValueModel entries for the values entered with it. The
 * constructor sets only ZEBuchungValueList, so Kategorien and ZEBuchungslogikFolgeaktion start
 * null.
 */
using RENBETIX.Extensions.ZEProfil.Abstracts.Enums;
using System.Collections.Generic;

namespace RENBETIX.Extensions.ZEProfil.Abstracts.Models
{
    public class ZEBuchungAktionModel
    {
        public ZEBuchungAktionModel()
        {
            ZEBuchungValueList = new List<ZEBuchungValueModel>();
        }

        public string Name { get; set; }
        public string Type { get; set; }

        public string AnzeigeName { get; set; }

        public List<string> Kategorien { get; set; }

        public string IconId { get; set; }

        public int? Sortierung { get; set; }
        public int? SortierungSpalte { get; set; }
        public int? SortierungZeile { get; set; }

        public bool NurAnErlaubtenOrten { get; set; }

        /// <summary>
        /// Nullable, so null is kept apart from Unknown, which is 0.
        /// </summary>
        public ZEBuchungslogikDefaultAktionEnum? BuchungslogikStandardaktion { get; set; }

        public ZEBuchungslogikFolgeaktionModel ZEBuchungslogikFolgeaktion { get; set; }

        public List<ZEBuchungValueModel> ZEBuchungValueList { get; set; }
    }

    public class ZEBuchungslogikFolgeaktionModel
    {
        /// <summary>
        /// Non-nullable, so an unset limit reads as 0 minutes.
        /// </summary>
        public int LastBookingMaxAgeMinutes { get; set; }
        public string Folgeaktion { get; set; }
        public List<string> FolgeaktionenUnerwartet { get; set; }
    }
}
