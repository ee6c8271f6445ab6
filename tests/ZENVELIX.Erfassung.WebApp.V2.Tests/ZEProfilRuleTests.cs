using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using RENBETIX.Extensions.DataHub.Services;
using RENBETIX.Extensions.ZEProfil.Abstracts.Enums;
using RENBETIX.Extensions.ZEProfil.Abstracts.Models;
using RENBETIX.Extensions.ZEProfil.Services;
using RENBETIX.Extensions.ZEProfil.XmlSchemas;
using Xunit;

namespace ZENVELIX.Erfassung.WebApp.V2.Tests
{
    /// <summary>
    /// The rules of RENBETIX.Extensions.ZEProfil that the ZE profile download rests on.
    /// </summary>
    public class ZEProfilRuleTests
    {
        [Fact]
        public void SaveAndLoad_KeepTheProfileWithItsBase64EncodedValidationRegEx()
        {
            var saved = ProfilService.Save(ZEProfilBuilder.Create("Empfang"));
            Assert.True(saved.IsSuccess, string.Join("; ", saved.Messages.Select(m => m.Message)));
            var xml = Encoding.UTF8.GetString(saved.Dokument);

            var loaded = ProfilService.Load(saved.Dokument);

            Assert.True(loaded.IsSuccess, string.Join("; ", loaded.Messages.Select(m => m.Message)));
            // In the XML, the regex is stored as Base64 of its UTF-8 bytes, and Load decodes it
            // back.
            Assert.Contains("ValidationRegEx=\"" + Convert.ToBase64String(Encoding.UTF8.GetBytes("^[0-9]{1,5}$")) + "\"", xml);
            Assert.Equal("Empfang", loaded.ZEProfil.Name);
            var value = loaded.ZEProfil.ZEBuchungAktionList.Single().ZEBuchungValueList.Single();
            Assert.Equal("^[0-9]{1,5}$", value.ValidationRegEx);
            // ScanOption is never set by the builder and is expected to load as NotAllowed.
            Assert.Equal(ZEScanOptionEnum.NotAllowed, value.ScanOption);
        }
            [Fact]
        public void Save_RejectsInvalidPinSettingsAndAPresetWithoutItsAction()
        {
            // Each profile breaks exactly one rule, so each Save gives a single message and no
            // Dokument.
            var minGreaterMax = ZEProfilBuilder.Create("A");
            minGreaterMax.PinIdentifikationMinLength = 5;
            minGreaterMax.PinIdentifikationMaxLength = 3;
            var primaryWithoutLength = ZEProfilBuilder.Create("B");
            // Primary PIN identification is set without any PIN length.
            primaryWithoutLength.PinIdentifikationPrimary = true;
            var presetWithoutAction = ZEProfilBuilder.Create("C");
            presetWithoutAction.ZEAutomatikmodusList = new List<ZEAutomatikmodusModel>
            {
                new ZEAutomatikmodusModel { Automatikmodus = ZEAutomatikmodusEnum.Voreinstellung, ZeitVon = "08:00:00", ZeitBis = "09:00:00" }
            };

            var results = new[] { minGreaterMax, primaryWithoutLength, presetWithoutAction }.Select(p => ProfilService.Save(p)).ToArray();

            Assert.All(results, r => Assert.Null(r.Dokument));
            Assert.Contains("PinIdentifikationMaxLength", results[0].Messages.Single().Message);
            Assert.Contains("PinIdentifikationPrimary", results[1].Messages.Single().Message);
            Assert.Contains("VoreinstellungAktion", results[2].Messages.Single().Message);
        }

        [Fact]
        public void EqualsZeiterfassungsprofil_ComparesTheProfileData()
        {
            var dokument = ProfilService.Save(ZEProfilBuilder.Create("A")).Dokument;
            var profil = ZeiterfassungsprofilModel.Create(dokument, false);
            // Only the second argument differs, and the two are still expected equal, so only the
            // profile data is compared.
            var sameData = ZeiterfassungsprofilModel.Create(dokument, true);
            var other = ZeiterfassungsprofilModel.Create(ProfilService.Save(ZEProfilBuilder.Create("B")).Dokument, false);

            // Two nulls count as equal; null against a profile does not.
            Assert.True(ProfilService.EqualsZeiterfassungsprofil(null, null));
            Assert.False(ProfilService.EqualsZeiterfassungsprofil(profil, null));
            Assert.False(ProfilService.EqualsZeiterfassungsprofil(null, profil));
            Assert.True(ProfilService.EqualsZeiterfassungsprofil(profil, sameData));
            Assert.False(ProfilService.EqualsZeiterfassungsprofil(profil, other));
        }

        [Fact]
        public void SelectableFirmwareVersionen_IgnoreTheRevisionOfTheTerminalFirmware()
        {
            var forRevision = ProfilService.GetAllSelectableFirwareVersionen("9.3.0.7");

            Assert.Contains("9.3.0", forRevision);
            Assert.DoesNotContain("9.7.0", forRevision);
            Assert.DoesNotContain("9.3.0", ProfilService.GetAllSelectableFirwareVersionen("9.2.9"));
            Assert.Empty(ProfilService.GetAllSelectableFirwareVersionen("keine"));
            Assert.Equal("12.0", ProfilService.GetXsdZEProfilSchemaVersionForFirmwareVersion("9.3.0.7"));
        }

        [Fact]
        public void DataHubWebAppUrl_IsTheDataHubServiceUrlWithWebAppForService()
        {
            // The last path segment DataHub.Service becomes DataHub.WebApp on the same server.
            Assert.Equal("http://server/DataHub.WebApp", DataHubWebAppUrlResolverService.GetLocalDataHubWebAppUrl("http://server/DataHub.Service"));
        }
    }
}
