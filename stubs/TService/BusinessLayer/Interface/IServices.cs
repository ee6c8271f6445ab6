// Stands in for the service interfaces of the TService host's business layer (RENBETIX.TService.BusinessLayer.Interface, absent), with the members the terminal adapters call.
using System;
using System.Collections.Generic;
using RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Profil;
using TService;

namespace RENBETIX.TService.BusinessLayer.Interface
{
    public interface ITerminalService
    {
        TerminalModel[] GetAllByDeviceType(TSDeviceTypes deviceType);

        DateTimeOffset GetTerminalStateTELastMaxSendedDataHub(int deviceId, Uri dataHubUri);

        void UpdateTerminalStateTELastMaxSendedDataHub(int deviceId, DateTimeOffset lastMaxSended, Uri dataHubUri);

        void UpdateTerminalStateLastSendMessageDataHub(int deviceId, DateTimeOffset lastSendMessage, Uri dataHubUri);
    }

    public interface ITerminalEventService
    {
        TerminalEventModel Add(TerminalEventModel terminalEventModel, PresenceSourceType presenceSourceType);

        TerminalEventModel Edit(TerminalEventModel terminalEventModel, PresenceSourceType presenceSourceType);

        bool ExistsTEWithExternalToken(string externalToken);

        TerminalEventModel[] GetUnparsedTE(int deviceId, DateTimeOffset fromCreation);

        void AddNoLicenceEventModel(int deviceId);
    }

    public interface IIdCardService
    {
        IdCardModel Get(string cardCode, bool noWarning);

        IdCardModel GetByPin(string pin, bool noWarning);

        IdCardModel GetByIdentmedium(string identmedium, bool noWarning);

        IdCardModel[] GetAllForPersonToken(string personToken);

        IdCardModel[] GetAllValidForTerminalGroup(long tGroup);

        IdCardStateModel GetIdCardState(int deviceId, string cardCode);

        IdCardStateModel EditIdCardState(IdCardStateModel idCardStateModel);

        void ResetAllIdCardStatesForTerminal(int deviceId);
    }

    public interface ISelectListService
    {
        SelectListModel Get(int selectListId);

        SelectListModel[] GetAllForTerminal(int deviceId);
    }

    public interface IMappingTEExtendedService
    {
        MappingTEExtendedModel[] GetAll();
    }

    public interface IEntranceService
    {
        EntranceModel[] GetAllByTerminalId(int deviceId);
    }

    public interface IZeiterfassungsprofilService
    {
        ZeiterfassungsprofilTSModel Get(int deviceId, string mandantToken, Version zeProfilSchemaVersion, Version zeMitarbeiterProfilSchemaVersion, bool sign);
    }

    public interface IBerechtigungsprofilService
    {
        Berechtigungsprofil CreateBerechtigungsprofil(int deviceId, string schemaVersion);

        BerechtigungsprofilModel GetBerechtigungsprofil(Berechtigungsprofil berechtigungsprofil);

        BerechtigungsprofilModel GetBerechtigungsprofil(int deviceId, string schemaVersion, string rsaPublicKey);

        BerechtigungsprofilModel MergeBerechtigungsprofile(int deviceId, int mainDeviceId, string mergeGroupType, string schemaVersion);

        bool EqualsBerechtigungsprofile(byte[] dokumentBuffer1, byte[] dokumentBuffer2);
    }
}
