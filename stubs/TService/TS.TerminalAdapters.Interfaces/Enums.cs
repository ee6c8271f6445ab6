// Stands in for the enumerations of the TService host's terminal adapter interfaces (TS.TerminalAdapters.Interfaces.Enums, absent).
namespace TS.TerminalAdapters.Interfaces.Enums
{
    public enum EnumSendMessageResultTypes
    {
        Success = 0,
        Error = 1,
        NotSentNoChanges = 2,
        NotSentNotSupported = 3
    }

    public enum EnumTerminalConnectionTypes
    {
        DataHub = 1,
        OfflineTerminal2Hybrid = 2
    }

    public enum EnumCTITCEventTypes
    {
        ZutrittFreigeben = 0,
        ZutrittVerweigern = 1,
        TürFreigebenTaster = 2,
        TuerGeoeffnet = 3,
        TuerUeberwachungTimeout = 4,
        TuerGeschlossen = 5,
        TuerAlarmEin = 6,
        TuerAlarmAus = 7,
        SabotageKontaktGeoeffnet = 20,
        SabotageKontaktGeschlossen = 21,
        SabotageAlarmEin = 22,
        SabotageAlarmAus = 23,
        ModulBoot = 24,
        ModulOnline = 25,
        BerechtigungsprofilUpdate = 40,
        DORDALIXWriteCardDataFailed = 50,
        DORDALIXWriteCardDataSuccess = 51
    }
}
