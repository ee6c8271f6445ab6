// Stands in for the enumerations of the TService host (namespace TService, absent); members as the terminal adapters name them, names of the same meaning share a value.
using System;

namespace TService
{
    [Flags]
    public enum TSGetTEResult
    {
        Unsuccessful = 0,
        Successful = 1,
        NoEvents = 2,
        Empty = NoEvents
    }

    public enum TSSetToDeviceResult
    {
        Unsuccessful = 0,
        SentMessageWithError = Unsuccessful,
        Successful = 1,
        NoError = Successful,
        SentMessageWithoutError = Successful,
        SendetIdCards = 2,
        NoActionNecessary = 3,
        NoEffect = NoActionNecessary
    }

    [Flags]
    public enum TSGetOPModeFromDeviceActions
    {
        HeartbeatHost = 1
    }

    [Flags]
    public enum TSSetHardwareDefToDeviceActions
    {
        SendInitData = 1,
        SendIDCards = 2
    }

    public enum TSSetIDCardToDeviceModes
    {
        FlushAndAdd = 0
    }

    [Flags]
    public enum TSGetTEFromDeviceActions
    {
        SendTerminalInfo = 1,
        StopDataRetrieval = 2,
        GetDataHubEvents = 4
    }

    [Flags]
    public enum TEventTypes
    {
        Unknown = 0,
        Come = 1,
        Go = 2,
        FaultReason = 4,
        Pause = 8,
        EndPause = 16,
        ProjectStart = 32,
        ProjectChange = 64,
        ProjectStop = 128,
        Info = 256,
        TTuer = 512,
        TTuerRelais = 1024,
        TOptional0 = 2048,
        DataHubTEUnparsed = 4096
    }

    public enum TESubTypes
    {
        None = 0,
        Infotext,
        Accessed,
        AccessGranted,
        AccessRejected,
        TDeviceStart,
        TDoorOpen,
        TDoorClosed,
        TDoorOpenInfo,
        TDoorOpenMaxStart,
        TDoorAlarmRelayOpenMax,
        TDoorAlarmRelayTimeOut,
        TKFSWriteFailed,
        TKFSWriteSuccess,
        TSabotageContactAlarmStart,
        TSabotageContactAlarmStop,
        TSabotageJammingAlarmStart,
        TSabotageJammingAlarmStop,
        TUpdateLastActionTSDateTime
    }

    public enum TEStorageStates
    {
        Unparsed = 0,
        Complete = 1,
        ParseSuccess = Complete
    }

    [Flags]
    public enum TSLogCategories
    {
        Debug = 1,
        Info = 2,
        Warning = 4,
        Error = 8,
        Exception = 16,
        OKMessage = 32,
        SendData = 64,
        ParseTE = 128,
        Licence = 256,
        Configure = 512,
        Terminal = 1024,

        tsCatDebug = Debug,
        tsCatInfo = Info,
        tsCatError = Error,
        Exceptions = Exception,
        HFE = Terminal,
        Sent = OKMessage,

        S0001 = Warning,
        R0002 = Warning | Terminal,
        R0004 = Info,
        R0005 = Debug | Configure,
        R0006 = Debug | Terminal,
        E0002 = Exception | SendData,
        E0003 = Exception | Configure,

        TELogIgnoreDetails = Info,
        SendToTerminals = Error | SendData,
        ErrorDetails = Debug | SendData,
        DetailsAndCaller = Exception | Configure,

        ErrorBDAT = Info | SendData,
        ErrorDbg = Info | Licence,
        ErrorDisplay = Exception,
        ErrorKom = Exception | Configure,
        ErrorLicence = Error | Licence,

        ConfigureTerminalStd = Configure,
        ConfigureTerminalInfo = Info | Configure,
        ConfigureTerminalError = Error | Configure,
        ConfigureTerminalException = Exception | Configure,
        InfoParseTE = Info | ParseTE,
        TerminalLicenceInfo = Info | Licence,
        TerminalLicenceError = Error | Licence
    }

    public enum TSAppReqCmds
    {
        GetTEFromDevice = 1,
        ReceiveTEFromDevice = GetTEFromDevice,
        ParseTerminalEvents = 2,
        ParseTE = ParseTerminalEvents,
        SetHWDefToDevice = 3,
        SetIDCardsToDevice = 4,
        GetOPModeFromDevice = 5
    }

    public enum TSUpdateEffectModes
    {
        None = 0,
        NoAction = None,
        NoSetting = None
    }

    public enum TSDeviceTypes
    {
        RENBETIXKaro = 64,
        RENBETIXKaroTouch = 128,
        CTIKFS2 = 256,
        renbetixDORDALIX2 = CTIKFS2,
        CTITC2 = 512,
        RENBETIXDataHub = 1024,
        RENBETIXMobileApp = 2048,
        RENBETIXWebApp = 4096
    }

    public enum TSLockWriteModes
    {
        None = 0,
        DordaLix_Lock = 1
    }

    public enum PresenceSourceType
    {
        Undefined = 0,
        Terminal = 1
    }
}
