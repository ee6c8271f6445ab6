/*
 * Holds the employee list of a profile, its own Version and a display pattern for person names;
 * the list starts empty.
 */
using System;
using System.Collections.Generic;

namespace RENBETIX.Extensions.ZEProfil.Abstracts.Models
{
    public class ZEMitarbeiterProfilModel
    {
        public ZEMitarbeiterProfilModel()
        {
            ZEMitarbeiter = new List<ZEMitarbeiterModel>();
        }

        public Version Version { get; set; }
        public string PersonAnzeigeDisplayPattern { get; set; }

        public List<ZEMitarbeiterModel> ZEMitarbeiter { get; set; }
    }
}
