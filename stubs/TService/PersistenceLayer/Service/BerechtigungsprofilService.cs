// Stands in for the TService host's permission profile service (absent): builds a terminal's Berechtigungsprofil from the valid ID cards of its
// terminal group and its entrances, and saves it as XML with RENBETIX.Extensions.BerechtigungsProfil. Signing the document is not available here.
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using RENBETIX.Extensions.BerechtigungsProfil;
using RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Profil;
using RENBETIX.Extensions.BerechtigungsProfil.Results;
using RENBETIX.TService.BusinessLayer.Interface;

namespace RENBETIX.TService.PersistenceLayer.Service
{
    public class BerechtigungsprofilService : IBerechtigungsprofilService
    {
        private static readonly ILog _Log = LogManager.GetLogger(typeof(BerechtigungsprofilService));

        private readonly TerminalService _TerminalService;
        private readonly IIdCardService _IdCardService;
        private readonly IEntranceService _EntranceService;

        public BerechtigungsprofilService(TerminalService terminalService, IIdCardService idCardService, IEntranceService entranceService)
        {
            _TerminalService = terminalService ?? throw new ArgumentNullException(nameof(terminalService));
            _IdCardService = idCardService ?? throw new ArgumentNullException(nameof(idCardService));
            _EntranceService = entranceService ?? throw new ArgumentNullException(nameof(entranceService));
        }

        public Berechtigungsprofil CreateBerechtigungsprofil(int deviceId, string schemaVersion)
        {
            var terminal = _TerminalService.Get(deviceId);
            if (terminal == null)
            {
                _Log.Error($"Terminal {deviceId} nicht gefunden.");
                return null;
            }

            var profil = new Berechtigungsprofil
            {
                Version = schemaVersion,
                LastChange = DateTime.Now,
                Name = $"{terminal.DeviceType} {terminal.DeviceId}"
            };
            profil.Eingaenge.AddRange(_EntranceService.GetAllByTerminalId(deviceId)
                                                      .Select(e => new Eingang { Token = e.EntranceId.ToString(), GlobalName = $"Eingang {e.EntranceId}" }));

            // Ein Ausweis ist für die Terminalgruppe freigegeben: seine Person darf alle Eingänge des Terminals betreten.
            foreach (var person in _IdCardService.GetAllValidForTerminalGroup(terminal.TGroup).GroupBy(c => c.PersonToken ?? c.CardCode))
            {
                var profilPerson = new Person { Token = person.Key, Name = person.First().PersonName };
                profilPerson.IdentMedien.AddRange(person.Select(c => new IdentMedium { Key = c.CardCode, Label = c.CardCode, Typ = EnumIdentMediumTyp.Ident }));
                profilPerson.PersonenZeitRegeln.AddRange(profil.Eingaenge.Select(e => new PersonZeitRegel { RefToken = e.Token, TypToken = EnumTypToken.Eingang }));
                profil.Personen.Add(profilPerson);
            }

            return profil;
        }

        public BerechtigungsprofilModel GetBerechtigungsprofil(Berechtigungsprofil berechtigungsprofil)
        {
            if (berechtigungsprofil == null)
            {
                throw new ArgumentNullException(nameof(berechtigungsprofil));
            }

            return ToModel(berechtigungsprofil, BerechtigungsprofilDokument.Save(berechtigungsprofil));
        }

        public BerechtigungsprofilModel GetBerechtigungsprofil(int deviceId, string schemaVersion, string rsaPublicKey)
        {
            if (!string.IsNullOrWhiteSpace(rsaPublicKey))
            {
                throw new NotSupportedException("Signieren des Berechtigungsprofil-Dokuments nicht verfügbar.");
            }

            var berechtigungsprofil = CreateBerechtigungsprofil(deviceId, schemaVersion);
            return berechtigungsprofil == null ? null : GetBerechtigungsprofil(berechtigungsprofil);
        }

        public BerechtigungsprofilModel MergeBerechtigungsprofile(int deviceId, int mainDeviceId, string mergeGroupType, string schemaVersion)
        {
            var berechtigungsprofil = CreateBerechtigungsprofil(deviceId, schemaVersion);
            var hauptBerechtigungsprofil = CreateBerechtigungsprofil(mainDeviceId, schemaVersion);
            if (berechtigungsprofil == null || hauptBerechtigungsprofil == null)
            {
                return null;
            }

            return ToModel(berechtigungsprofil, BerechtigungsprofilDokument.AddUpBerechtigungsprofile(berechtigungsprofil, hauptBerechtigungsprofil, mergeGroupType));
        }

        public bool EqualsBerechtigungsprofile(byte[] dokumentBuffer1, byte[] dokumentBuffer2)
        {
            return dokumentBuffer1 != null && dokumentBuffer2 != null && dokumentBuffer1.SequenceEqual(dokumentBuffer2);
        }

        private static BerechtigungsprofilModel ToModel(Berechtigungsprofil berechtigungsprofil, SaveResult saveResult)
        {
            if (!saveResult.IsSuccess)
            {
                _Log.Error($"Berechtigungsprofil '{berechtigungsprofil.Name}' nicht erzeugt: {string.Join("; ", saveResult.Messages.Select(m => m.Message))}");
                return null;
            }

            return new BerechtigungsprofilModel
            {
                Berechtigungsprofile = new List<Berechtigungsprofil> { berechtigungsprofil },
                DokumentBuffer = saveResult.Dokument,
                IsBufferSigned = false
            };
        }
    }
}
