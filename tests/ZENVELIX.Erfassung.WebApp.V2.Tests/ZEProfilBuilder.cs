using System;
using System.Collections.Generic;
using RENBETIX.Extensions.ZEProfil.Abstracts.Enums;
using RENBETIX.Extensions.ZEProfil.Abstracts.Models;

namespace ZENVELIX.Erfassung.WebApp.V2.Tests
{
    /// <summary>
    /// A ZE profile as the TService builds it for a terminal.
    /// </summary>
    public static class ZEProfilBuilder
    {
        /// <summary>
        /// The version applies to both the profile and the employee profile. MandantToken M1 equals
        /// ErfassungDirectFixture.MandantToken, so profiles sent to DataHub fit the app's mandant.
        /// </summary>
        public static ZEProfilModel Create(string name, string version = "15.0")
        {
            return new ZEProfilModel
            {
                Version = new Version(version),
                MandantToken = "M1",
                Name = name,
                BookingWildCardMode = default(ZEBookingWildCardModeEnum),
                BookingRepeatedWarning = true,
                Identifikationsmodus = default(ZEIdentifikationsmodusEnum),
                ZEMitarbeiterProfil = new ZEMitarbeiterProfilModel { Version = new Version(version), ZEMitarbeiter = new List<ZEMitarbeiterModel>() },
                ZEBuchungAktionList = new List<ZEBuchungAktionModel>
                {
                    new ZEBuchungAktionModel
                    {
                        Name = "Projekt", Type = "Kommen", AnzeigeName = "Projekt", Kategorien = new List<string> { "Standard" },
                        ZEBuchungValueList = new List<ZEBuchungValueModel>
                        {
                            new ZEBuchungValueModel { Name = "Nummer", AnzeigeName = "Nummer", DefaultValue = "", Use = default(ZEBuchungValueUseEnum), ValidationRegEx = "^[0-9]{1,5}$" }
                        }
                    }
                }
            };
        }
    }
}
