// Stands in for RENBETIX.TService.BusinessLayer.Interface.ZeiterfassungsprofilTSModel and BerechtigungsprofilModel of the TService host (absent): the base data documents of a terminal with their XML buffer.
using System.Collections.Generic;
using RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Profil;
using RENBETIX.Extensions.ZEProfil.Abstracts.Models;

namespace RENBETIX.TService.BusinessLayer.Interface
{
    public class ZeiterfassungsprofilTSModel
    {
        public ZeiterfassungsprofilModel ZeiterfassungsprofilModel { get; set; }

        public ZEProfilModel ZEProfil { get; set; }

        public byte[] DokumentBuffer { get; set; }
    }

    public class BerechtigungsprofilModel
    {
        public List<Berechtigungsprofil> Berechtigungsprofile { get; set; }

        public byte[] DokumentBuffer { get; set; }

        public bool IsBufferSigned { get; set; }
    }
}
