// Stands in for the TService host's time-recording profile service (absent): builds a terminal's ZEProfil document from the valid ID cards of its
// terminal group and saves it as XML with RENBETIX.Extensions.ZEProfil. Signing the document is not available here.
using System;
using System.Linq;
using log4net;
using RENBETIX.Extensions.ZEProfil.Abstracts.Enums;
using RENBETIX.Extensions.ZEProfil.Abstracts.Models;
using RENBETIX.Extensions.ZEProfil.Services;
using RENBETIX.TService.BusinessLayer.Interface;

namespace RENBETIX.TService.PersistenceLayer.Service
{
    public class ZeiterfassungsprofilService : IZeiterfassungsprofilService
    {
        private static readonly ILog _Log = LogManager.GetLogger(typeof(ZeiterfassungsprofilService));

        private readonly TerminalService _TerminalService;
        private readonly IIdCardService _IdCardService;

        public ZeiterfassungsprofilService(TerminalService terminalService, IIdCardService idCardService)
        {
            _TerminalService = terminalService ?? throw new ArgumentNullException(nameof(terminalService));
            _IdCardService = idCardService ?? throw new ArgumentNullException(nameof(idCardService));
        }

        public ZeiterfassungsprofilTSModel Get(int deviceId, string mandantToken, Version zeProfilSchemaVersion, Version zeMitarbeiterProfilSchemaVersion, bool sign)
        {
            if (sign)
            {
                throw new NotSupportedException("Signieren des ZEProfil-Dokuments nicht verfügbar.");
            }

            var terminal = _TerminalService.Get(deviceId);
            if (terminal == null)
            {
                _Log.Error($"Terminal {deviceId} nicht gefunden.");
                return null;
            }

            var zeProfil = new ZEProfilModel
            {
                Version = zeProfilSchemaVersion,
                MandantToken = mandantToken,
                Identifikationsmodus = ZEIdentifikationsmodusEnum.UserToken,
                Name = $"{terminal.DeviceType} {terminal.DeviceId}"
            };
            zeProfil.ZEMitarbeiterProfil.Version = zeMitarbeiterProfilSchemaVersion;

            foreach (var person in _IdCardService.GetAllValidForTerminalGroup(terminal.TGroup).GroupBy(c => c.PersonToken ?? c.CardCode))
            {
                var mitarbeiter = new ZEMitarbeiterModel
                {
                    PersonToken = person.Key,
                    AnzeigeName = person.First().PersonName
                };
                mitarbeiter.ZEIdentmediumList.AddRange(person.Select(c => new ZEIdentmediumModel
                {
                    Type = ZEIdentmediumTypeEnum.Transponder,
                    Data = c.CardCode,
                    Beschreibung = c.CardCode
                }));
                zeProfil.ZEMitarbeiterProfil.ZEMitarbeiter.Add(mitarbeiter);
            }

            var saveResult = ProfilService.Save(zeProfil);
            if (saveResult.Dokument == null)
            {
                _Log.Error($"ZEProfil für Terminal {deviceId} nicht erzeugt: {string.Join("; ", saveResult.Messages.Select(m => m.Message))}");
                return null;
            }

            return new ZeiterfassungsprofilTSModel
            {
                ZEProfil = zeProfil,
                DokumentBuffer = saveResult.Dokument,
                ZeiterfassungsprofilModel = ZeiterfassungsprofilModel.Create(saveResult.Dokument, false)
            };
        }
    }
}
