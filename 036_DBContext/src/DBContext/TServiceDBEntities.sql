CREATE TABLE [AccessProfiles] (
    [AccessProfileID] INTEGER NOT NULL,
    [Description] NVARCHAR,
    [LastTSUpdate] DATETIME,
    PRIMARY KEY ([AccessProfileID])
);

CREATE TABLE [AreaTimes] (
    [AccessProfileID] INTEGER NOT NULL,
    [AreaZoneID] INTEGER NOT NULL,
    [TimeZoneID] INTEGER NOT NULL,
    [IdentMode] INTEGER,
    [LockValidFromDate] DATETIME,
    [LockValidToDate] DATETIME,
    [LastTSUpdate] DATETIME,
    PRIMARY KEY ([AccessProfileID], [AreaZoneID], [TimeZoneID])
);

CREATE TABLE [AreaZones] (
    [AreaZoneID] INTEGER NOT NULL,
    [Description] NVARCHAR,
    [AreaZoneChangeMode] INTEGER,
    [LockSystemID] INTEGER,
    [LockCode] INTEGER,
    [LastTSUpdate] DATETIME,
    PRIMARY KEY ([AreaZoneID])
);

CREATE TABLE [CalendarHoliday] (
    [CalendarHolidayID] INTEGER NOT NULL,
    [CalendarID] INTEGER NOT NULL,
    [HolidayID] INTEGER NOT NULL,
    [LastTSUpdate] DATETIME,
    PRIMARY KEY ([CalendarHolidayID])
);

CREATE TABLE [Calendars] (
    [CalendarID] INTEGER NOT NULL,
    [Description] NVARCHAR,
    [LastTSUpdate] DATETIME,
    PRIMARY KEY ([CalendarID])
);

CREATE TABLE [CardReaders] (
    [DeviceID] INTEGER NOT NULL,
    [ConnectionNo] INTEGER NOT NULL,
    [ReaderType] NVARCHAR,
    [Description] NVARCHAR,
    [SubDeviceAdress] INTEGER,
    [Connected] INTEGER,
    [ConnectionType] INTEGER,
    [PinEnabled] INTEGER,
    [TimeZoneId] INTEGER,
    [LastTSUpdate] DATETIME,
    PRIMARY KEY ([DeviceID])
);

CREATE TABLE [CurrentJobs] (
    [CurrentJobID] INTEGER NOT NULL,
    [ReqID] INTEGER NOT NULL,
    [Job] NVARCHAR,
    [JobPara] NVARCHAR,
    [Priority] INTEGER,
    [TimeOut] INTEGER,
    [RequestTime] DATETIME,
    [StartTime] DATETIME,
    [EndTime] DATETIME,
    [JobState] INTEGER,
    [ProgressPercent] INTEGER,
    [SubTasksTotal] INTEGER,
    [SubTasksNotReady] INTEGER,
    [SubTasksFailed] INTEGER,
    [Trials] INTEGER,
    PRIMARY KEY ([CurrentJobID])
);

CREATE TABLE [Doors] (
    [DeviceID] INTEGER NOT NULL,
    [ConnectionNo] INTEGER NOT NULL,
    [DoorType] NVARCHAR,
    [Description] NVARCHAR,
    [SubDeviceAdress] INTEGER,
    [UnblockingTime] INTEGER,
    [MonitoringTime] INTEGER,
    [DoorOpeningMode] INTEGER,
    [DoorState] INTEGER,
    [DoorStateTime] INTEGER,
    [UnLockingTimeZone] INTEGER,
    [Connected] INTEGER,
    [ConnectionType] INTEGER,
    [Pin] NVARCHAR,
    [LastTSUpdate] DATETIME,
    PRIMARY KEY ([DeviceID])
);

CREATE TABLE [EnteredAreaZonesEntrances] (
    [EntranceID] INTEGER NOT NULL,
    [AreaZoneID] INTEGER NOT NULL,
    [LastTSUpdate] DATETIME,
    PRIMARY KEY ([EntranceID], [AreaZoneID])
);

CREATE TABLE [Entrances] (
    [EntranceID] INTEGER NOT NULL,
    [CardReader] INTEGER NOT NULL,
    [Door] INTEGER NOT NULL,
    [OutGoingAreaZone] INTEGER,
    [Description] NVARCHAR,
    [LockingTimeZone] INTEGER,
    [TimeRecordingMode] INTEGER,
    [LastTSUpdate] DATETIME,
    [LockCode] INTEGER,
    PRIMARY KEY ([EntranceID])
);

CREATE TABLE [Hardware] (
    [DeviceID] INTEGER NOT NULL,
    [DeviceBaseType] INTEGER NOT NULL,
    [Parent] INTEGER,
    [LastTSUpdate] DATETIME,
    PRIMARY KEY ([DeviceID])
);

CREATE TABLE [Holidays] (
    [HolidayID] INTEGER NOT NULL,
    [HolidayDate] DATETIME NOT NULL,
    [DayType] INTEGER NOT NULL,
    [Description] NVARCHAR,
    [LastTSUpdate] DATETIME,
    PRIMARY KEY ([HolidayID])
);

CREATE TABLE [IDCards] (
    [CardCode] NVARCHAR NOT NULL,
    [UId] NVARCHAR,
    [EnabledTGroups] INTEGER NOT NULL,
    [Type] INTEGER,
    [PIN] NVARCHAR,
    [PinMenace] NVARCHAR,
    [AccountTime] DATETIME,
    [PermKeyInfo] INTEGER,
    [PermKeyOfficial] INTEGER,
    [PermKeySel] INTEGER,
    [PermProject] INTEGER,
    [PermExtended] INTEGER,
    [AccessProfile] INTEGER,
    [ValidFromDate] DATETIME,
    [ValidToDate] DATETIME,
    [GPresenceState] INTEGER,
    [GLastPresenceChange] DATETIME,
    [GAreaZone] INTEGER,
    [GLastAreaZoneChange] DATETIME,
    [Disabled] INTEGER,
    [Description] NVARCHAR,
    [LockExpirationHours] INTEGER,
    [LockProfile] INTEGER,
    [LastTSUpdate] DATETIME,
    [PermAccessRepeat] INTEGER,
    [PermGpsTracking] BIT,
    [PermBookManual] BIT,
    [PersonToken] NVARCHAR,
    PRIMARY KEY ([CardCode])
);

CREATE TABLE [IDCardSetStates] (
    [CardCode] NVARCHAR NOT NULL,
    [DeviceID] INTEGER NOT NULL,
    [LastTSUpdateInLastSetting] DATETIME NOT NULL,
    [LastSendTime] DATETIME,
    [ValidityInLastSetting] INTEGER,
    [ValidityNow] INTEGER,
    [ToSendNow] INTEGER,
    [UpdateEffectMode] INTEGER,
    [LockLastKeyCodeUpdate] DATETIME,
    [LockLastKeyCodeExpirationDate] DATETIME,
    [LastSendData] NVARCHAR,
    PRIMARY KEY ([CardCode], [DeviceID])
);

CREATE TABLE [IdCardsSelectListEntries] (
    [CardCode] NVARCHAR NOT NULL,
    [SelectListEntryID] INTEGER NOT NULL,
    [LastTSUpdate] DATETIME,
    PRIMARY KEY ([CardCode], [SelectListEntryID])
);

CREATE TABLE [Log] (
    [ID] INTEGER NOT NULL,
    [Time] DATETIME NOT NULL,
    [LogCategory] INTEGER NOT NULL,
    [LogSCategory] NVARCHAR,
    [DeviceID] INTEGER,
    [Protocol] NVARCHAR,
    [Message] NVARCHAR,
    [Details] NVARCHAR,
    [Method] NVARCHAR,
    [Result] NVARCHAR,
    [Duration] INTEGER,
    [Thread] NVARCHAR,
    [AppMemory] INTEGER,
    PRIMARY KEY ([ID])
);

CREATE TABLE [LogDataCheck] (
    [ID] INTEGER NOT NULL,
    [Time] DATETIME NOT NULL,
    [LogCategory] INTEGER NOT NULL,
    [LogSCategory] NVARCHAR,
    [TableName] NVARCHAR,
    [Message] NVARCHAR,
    [Details] NVARCHAR,
    [EffectMode] NVARCHAR,
    [Condition] NVARCHAR,
    PRIMARY KEY ([ID])
);

CREATE TABLE [LogMessages] (
    [Message] NVARCHAR NOT NULL,
    [LastLog] DATETIME,
    PRIMARY KEY ([Message])
);

CREATE TABLE [LogMethods] (
    [Method] NVARCHAR NOT NULL,
    [LastLog] DATETIME,
    PRIMARY KEY ([Method])
);

CREATE TABLE [Presence] (
    [CardCode] NVARCHAR NOT NULL,
    [PresenceState] INTEGER,
    [LastPresenceChange] DATETIME,
    [AreaZone] INTEGER,
    [LastAreaZoneChange] DATETIME,
    [LastDeviceID] INTEGER,
    [PresenceSourceType] INTEGER NOT NULL,
    PRIMARY KEY ([CardCode])
);

CREATE TABLE [SchedulerJobs] (
    [SchedulerJobID] INTEGER NOT NULL,
    [Job] NVARCHAR,
    [Description] NVARCHAR,
    [CycleSeconds] INTEGER NOT NULL,
    [CycleSecondsOffSet] INTEGER,
    [JobPara] NVARCHAR,
    [Priority] INTEGER,
    [TimeOut] INTEGER,
    [DayList] INTEGER,
    [TimeFrom] NVARCHAR,
    [TimeTo] NVARCHAR,
    [DateFrom] DATETIME,
    [DateTo] DATETIME,
    [Disabled] INTEGER,
    [LastTSUpdate] DATETIME,
    [ExecTime] NVARCHAR,
    [ExecLatestTime] NVARCHAR,
    PRIMARY KEY ([SchedulerJobID])
);

CREATE TABLE [SchedulerJobStates] (
    [SchedulerJobID] INTEGER NOT NULL,
    [LastRun] DATETIME,
    [LastRunJobState] INTEGER,
    PRIMARY KEY ([SchedulerJobID])
);

CREATE TABLE [SelectListEntries] (
    [SelectListEntryID] INTEGER NOT NULL,
    [EntryText] NVARCHAR,
    [EntryKey] NVARCHAR,
    [OrderKey] INTEGER,
    [EntryType] INTEGER,
    [ValidToDate] DATETIME,
    [Disabled] INTEGER,
    [LastTSUpdate] DATETIME,
    PRIMARY KEY ([SelectListEntryID])
);

CREATE TABLE [SelectLists] (
    [SelectListID] INTEGER NOT NULL,
    [Description] NVARCHAR,
    [Name] NVARCHAR,
    [ListType] INTEGER,
    [LastTSUpdate] DATETIME,
    PRIMARY KEY ([SelectListID])
);

CREATE TABLE [SelectListsSelectListEntries] (
    [SelectListID] INTEGER NOT NULL,
    [SelectListEntryID] INTEGER NOT NULL,
    [LastTSUpdate] DATETIME,
    PRIMARY KEY ([SelectListID], [SelectListEntryID])
);

CREATE TABLE [SelectListsTerminals] (
    [DeviceID] INTEGER NOT NULL,
    [SelectListID] INTEGER NOT NULL,
    [LastTSUpdate] DATETIME,
    PRIMARY KEY ([DeviceID], [SelectListID])
);

CREATE TABLE [StructureFields] (
    [StructureID] INTEGER NOT NULL,
    [FieldPos] INTEGER NOT NULL,
    [FieldLen] INTEGER,
    [FieldType] INTEGER NOT NULL,
    [FieldName] NVARCHAR,
    PRIMARY KEY ([StructureID], [FieldPos])
);

CREATE TABLE [Structures] (
    [StructureID] INTEGER NOT NULL,
    [StructureName] NVARCHAR,
    [DeviceID] INTEGER,
    [StructureType] NVARCHAR,
    [StructurePos] INTEGER,
    PRIMARY KEY ([StructureID])
);

CREATE TABLE [SubTasksNowToDo] (
    [SubTaskID] INTEGER NOT NULL,
    [CurrentJobID] INTEGER NOT NULL,
    [Job] NVARCHAR,
    [JobPara] NVARCHAR,
    [Priority] INTEGER,
    [TimeOut] INTEGER,
    [DeviceID] INTEGER,
    [JobState] INTEGER,
    [RequestTime] DATETIME,
    [StartTime] DATETIME,
    [EndTime] DATETIME,
    [TrialNo] INTEGER,
    PRIMARY KEY ([SubTaskID])
);

CREATE TABLE [TE] (
    [TEventID] INTEGER NOT NULL,
    [CardCode] NVARCHAR,
    [TEventType] INTEGER NOT NULL,
    [TEventTime] DATETIME NOT NULL,
    [TEGetTime] DATETIME NOT NULL,
    [TEParseTime] DATETIME,
    [DeviceID] INTEGER NOT NULL,
    [EventDeviceID] INTEGER,
    [PIN] NVARCHAR,
    [TESubType] INTEGER,
    [TEStorageState] INTEGER,
    [TEParFG] NVARCHAR,
    [DoorNo] INTEGER,
    [ReaderNo] INTEGER,
    [InputOutputNo] INTEGER,
    [UnparsedTE] NVARCHAR,
    [Latitude] DECIMAL,
    [Longitude] DECIMAL,
    [LastClientUpdate] DATETIME,
    [LastClient] NVARCHAR,
    [LastSendDataHubUrl] NVARCHAR,
    PRIMARY KEY ([TEventID])
);

CREATE TABLE [TerminalAuthentication] (
    [DeviceID] INTEGER NOT NULL,
    [MandantToken] NVARCHAR,
    [LastTSUpdate] DATETIME,
    [MandantName] NVARCHAR,
    [DeviceAuthSecret] NVARCHAR,
    PRIMARY KEY ([DeviceID])
);

CREATE TABLE [Terminals] (
    [DeviceID] INTEGER NOT NULL,
    [DeviceType] NVARCHAR,
    [Protocol] NVARCHAR,
    [TGroup] INTEGER NOT NULL,
    [ConnectionType] INTEGER NOT NULL,
    [Description] NVARCHAR,
    [IPAdress] NVARCHAR,
    [DeviceAdress] NVARCHAR,
    [SerialNumber] NVARCHAR,
    [SerialPortPara] NVARCHAR,
    [ConnectionPara] NVARCHAR,
    [Disabled] INTEGER,
    [InfoSelectList] INTEGER,
    [FGSelectList] INTEGER,
    [GoKeyDefaultTimeZone] INTEGER,
    [ComeKeyDefaultTimeZone] INTEGER,
    [HandlingErrorMode] INTEGER,
    [KeylessEventRecordingMode] INTEGER,
    [PinMode] INTEGER,
    [PinLen] INTEGER,
    [PinPos] INTEGER,
    [DoorOpenMode] INTEGER,
    [SummerTimeChangeMode] INTEGER,
    [KeyAssignmentMode] INTEGER,
    [DialogTextMode] INTEGER,
    [InfoDisplayMode] INTEGER,
    [PocketCheckMode] INTEGER,
    [CardCodeLen] INTEGER,
    [CardCodePos] INTEGER,
    [CalendarID] INTEGER,
    [GlobalTimeZone] INTEGER,
    [DeviceLogMode] INTEGER,
    [EventLogMode] INTEGER,
    [BookOkTimeOut] INTEGER,
    [BookLogicalOrder] INTEGER,
    [BookLockTimeOut] INTEGER,
    [BookSecondsEnabled] INTEGER,
    [LockWriteMode] INTEGER,
    [ShowExternalInputTimeOut] INTEGER,
    [AccessControl] INTEGER,
    [RelayswitchTimeZone] INTEGER,
    [LastTSUpdate] DATETIME,
    [MandantToken] NVARCHAR,
    PRIMARY KEY ([DeviceID])
);

CREATE TABLE [TerminalStates] (
    [DeviceID] INTEGER NOT NULL,
    [IsLicensed] INTEGER,
    [ConnStates] DECIMAL,
    [ConnTests] DECIMAL,
    [ConnLastOk] DATETIME,
    [ConnLastErr] DATETIME,
    [ConnQoSPercent] INTEGER,
    [LastErrorMessage] NVARCHAR,
    [TEGetLastCompleteOk] DATETIME,
    [OpMode] NVARCHAR,
    [LastGetOpModeOk] DATETIME,
    [SerialNumberOpMode] NVARCHAR,
    [HWDefLastCompleteOk] DATETIME,
    [SetTimeLastCompleteOk] DATETIME,
    [ResetLastCompleteOk] DATETIME,
    [SyncLastOk] DATETIME,
    [LastTermBoot] DATETIME,
    [LastRamInit] DATETIME,
    [Host] NVARCHAR,
    PRIMARY KEY ([DeviceID])
);

CREATE TABLE [TimeZoneIntervals] (
    [TimeIntervalID] INTEGER NOT NULL,
    [TimeZoneID] INTEGER NOT NULL,
    [TimeFrom] NVARCHAR,
    [TimeTo] NVARCHAR,
    [DayList] INTEGER NOT NULL,
    [LastTSUpdate] DATETIME,
    PRIMARY KEY ([TimeIntervalID])
);

CREATE TABLE [TimeZones] (
    [TimeZoneID] INTEGER NOT NULL,
    [Description] NVARCHAR,
    [LastTSUpdate] DATETIME,
    PRIMARY KEY ([TimeZoneID])
);

CREATE TABLE [TEExtended] (
    [TEventID] INTEGER NOT NULL,
    [FieldName] NVARCHAR NOT NULL,
    [FieldValue] NVARCHAR,
    PRIMARY KEY ([TEventID], [FieldName])
);

CREATE TABLE [TerminalStateDataHubs] (
    [DeviceID] INTEGER NOT NULL,
    [ConnectionUrl] NVARCHAR NOT NULL,
    [TELastMaxSendedDataHub] NVARCHAR,
    [LastSendMessage] NVARCHAR,
    PRIMARY KEY ([DeviceID], [ConnectionUrl])
);
