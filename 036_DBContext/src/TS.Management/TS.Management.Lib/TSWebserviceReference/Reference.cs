namespace TS.Management.Lib.TSWebserviceReference {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TServiceV0.org/")]
    public partial class TSDoorTypeInfo : TSDeviceTypeInfo {
        
        private TSDeviceTypes doorTypeField;
        
        private TSModeInfo unLockingTimeZoneField;
        
        private TSModeInfo doorOpeningModeField;
        
        private TSModeInfo unblockingTimeField;
        
        private TSModeInfo monitoringTimeField;
        
        private TSModeInfo connectedField;
        
        private TSModeInfo connectionNoField;
        
        private TSDateTimeInfo lastTSUpdateField;
        
        private TSModeInfo connectionTypeField;
        
        private TSStringInfo pinField;
        
        private TSModeInfo subDeviceAdressField;
        
        private TSDeviceTypes[] connectableReaderTypesField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TSDeviceTypes DoorType {
            get {
                return this.doorTypeField;
            }
            set {
                this.doorTypeField = value;
                this.RaisePropertyChanged("DoorType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public TSModeInfo UnLockingTimeZone {
            get {
                return this.unLockingTimeZoneField;
            }
            set {
                this.unLockingTimeZoneField = value;
                this.RaisePropertyChanged("UnLockingTimeZone");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public TSModeInfo DoorOpeningMode {
            get {
                return this.doorOpeningModeField;
            }
            set {
                this.doorOpeningModeField = value;
                this.RaisePropertyChanged("DoorOpeningMode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public TSModeInfo UnblockingTime {
            get {
                return this.unblockingTimeField;
            }
            set {
                this.unblockingTimeField = value;
                this.RaisePropertyChanged("UnblockingTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public TSModeInfo MonitoringTime {
            get {
                return this.monitoringTimeField;
            }
            set {
                this.monitoringTimeField = value;
                this.RaisePropertyChanged("MonitoringTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public TSModeInfo Connected {
            get {
                return this.connectedField;
            }
            set {
                this.connectedField = value;
                this.RaisePropertyChanged("Connected");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public TSModeInfo ConnectionNo {
            get {
                return this.connectionNoField;
            }
            set {
                this.connectionNoField = value;
                this.RaisePropertyChanged("ConnectionNo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public TSDateTimeInfo LastTSUpdate {
            get {
                return this.lastTSUpdateField;
            }
            set {
                this.lastTSUpdateField = value;
                this.RaisePropertyChanged("LastTSUpdate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public TSModeInfo ConnectionType {
            get {
                return this.connectionTypeField;
            }
            set {
                this.connectionTypeField = value;
                this.RaisePropertyChanged("ConnectionType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public TSStringInfo Pin {
            get {
                return this.pinField;
            }
            set {
                this.pinField = value;
                this.RaisePropertyChanged("Pin");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public TSModeInfo SubDeviceAdress {
            get {
                return this.subDeviceAdressField;
            }
            set {
                this.subDeviceAdressField = value;
                this.RaisePropertyChanged("SubDeviceAdress");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=11)]
        public TSDeviceTypes[] ConnectableReaderTypes {
            get {
                return this.connectableReaderTypesField;
            }
            set {
                this.connectableReaderTypesField = value;
                this.RaisePropertyChanged("ConnectableReaderTypes");
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TServiceV0.org/")]
    public partial class TSReaderTypeInfo : TSDeviceTypeInfo {
        
        private TSDeviceTypes readerTypeField;
        
        private TSModeInfo connectedField;
        
        private TSModeInfo connectionNoField;
        
        private TSDateTimeInfo lastTSUpdateField;
        
        private TSModeInfo connectionTypeField;
        
        private TSModeInfo pinEnabledField;
        
        private TSModeInfo subDeviceAdressField;
        
        private TSModeInfo timeZoneIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TSDeviceTypes ReaderType {
            get {
                return this.readerTypeField;
            }
            set {
                this.readerTypeField = value;
                this.RaisePropertyChanged("ReaderType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public TSModeInfo Connected {
            get {
                return this.connectedField;
            }
            set {
                this.connectedField = value;
                this.RaisePropertyChanged("Connected");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public TSModeInfo ConnectionNo {
            get {
                return this.connectionNoField;
            }
            set {
                this.connectionNoField = value;
                this.RaisePropertyChanged("ConnectionNo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public TSDateTimeInfo LastTSUpdate {
            get {
                return this.lastTSUpdateField;
            }
            set {
                this.lastTSUpdateField = value;
                this.RaisePropertyChanged("LastTSUpdate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public TSModeInfo ConnectionType {
            get {
                return this.connectionTypeField;
            }
            set {
                this.connectionTypeField = value;
                this.RaisePropertyChanged("ConnectionType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public TSModeInfo PinEnabled {
            get {
                return this.pinEnabledField;
            }
            set {
                this.pinEnabledField = value;
                this.RaisePropertyChanged("PinEnabled");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public TSModeInfo SubDeviceAdress {
            get {
                return this.subDeviceAdressField;
            }
            set {
                this.subDeviceAdressField = value;
                this.RaisePropertyChanged("SubDeviceAdress");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public TSModeInfo TimeZoneId {
            get {
                return this.timeZoneIdField;
            }
            set {
                this.timeZoneIdField = value;
                this.RaisePropertyChanged("TimeZoneId");
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TServiceV0.org/")]
    public partial class TSTerminalTypeInfo : TSDeviceTypeInfo {
        
        private TSStringInfo protocolField;
        
        private TSModeInfo tGroupField;
        
        private TSModeInfo connectionTypeField;
        
        private TSModeInfo deviceAdressField;
        
        private TSStringInfo iPAdressField;
        
        private TSStringInfo serialPortParaField;
        
        private TSStringInfo connectionParaField;
        
        private TSSelectListInfo infoSelectListField;
        
        private TSSelectListInfo fGSelectListField;
        
        private TSModeInfo goKeyDefaultTimeZoneField;
        
        private TSModeInfo comeKeyDefaultTimeZoneField;
        
        private TSModeInfo handlingErrorModeField;
        
        private TSModeInfo keylessEventRecordingModeField;
        
        private TSModeInfo pinModeField;
        
        private TSModeInfo pinLenField;
        
        private TSModeInfo pinPosField;
        
        private TSModeInfo doorOpenModeField;
        
        private TSModeInfo summerTimeChangeModeField;
        
        private TSModeInfo keyAssignmentModeField;
        
        private TSModeInfo dialogTextModeField;
        
        private TSModeInfo infoDisplayModeField;
        
        private TSModeInfo pocketCheckModeField;
        
        private TSModeInfo cardCodeLenField;
        
        private TSModeInfo cardCodePosField;
        
        private TSStringInfo calendarIDField;
        
        private TSModeInfo globalTimeZoneField;
        
        private TSModeInfo deviceLogModeField;
        
        private int maxReadersField;
        
        private int maxDoorsField;
        
        private TSModeInfo bookOkTimeOutField;
        
        private TSModeInfo bookLogicalOrderField;
        
        private TSDateTimeInfo lastTSUpdateField;
        
        private TSStringInfo serialNumberField;
        
        private TSModeInfo lockWriteModeField;
        
        private TSModeInfo accessControlField;
        
        private TSDeviceTypes[] connectableReaderTypesField;
        
        private TSDeviceTypes[] connectableDoorTypesField;
        
        private TSModeInfo deviceCommandsField;
        
        private TSModeInfo eventLogModeField;
        
        private TSModeInfo showExternalInputTimeOutField;
        
        private TSModeInfo bookLockTimeOutField;
        
        private TSModeInfo bookSecondsEnabledField;
        
        private TSModeInfo relayswitchTimezoneField;
        
        private TSStringInfo mandantTokenField;
        
        private TSStringInfo serialNumberOpModeField;
        
        private TSModeInfo connQoSPercentField;
        
        private TSStringInfo opModeField;
        
        private TSStringInfo lastGetOpModeOkField;
        
        private TSStringInfo lastErrorMessageField;
        
        private TSStringInfo connLastOkField;
        
        private TSStringInfo connLastErrField;
        
        private TSStringInfo tEGetLastCompleteOkField;
        
        private TSStringInfo hWDefLastCompleteOkField;
        
        private TSStringInfo setTimeLastCompleteOkField;
        
        private TSStringInfo resetLastCompleteOkField;
        
        private TSStringInfo syncLastOkField;
        
        private TSModeInfo timeDifferenceSecField;
        
        private TSStringInfo tECountField;
        
        private TSStringInfo iDCardCountField;
        
        private TSStringInfo firmwareVersionField;
        
        private TSStringInfo timeField;
        
        private TSStringInfo controllerField;
        
        private TSStringInfo lastTermBootField;
        
        private TSStringInfo lastRamInitField;
        
        private TSStringInfo tELastMaxSendedDataHubField;
        
        private TSStringInfo lastSendMessageField;
        
        private TSStringInfo connectionUrlField;
        
        private TSStringInfo hostField;
        
        private TSModeInfo isLicensedField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TSStringInfo Protocol {
            get {
                return this.protocolField;
            }
            set {
                this.protocolField = value;
                this.RaisePropertyChanged("Protocol");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public TSModeInfo TGroup {
            get {
                return this.tGroupField;
            }
            set {
                this.tGroupField = value;
                this.RaisePropertyChanged("TGroup");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public TSModeInfo ConnectionType {
            get {
                return this.connectionTypeField;
            }
            set {
                this.connectionTypeField = value;
                this.RaisePropertyChanged("ConnectionType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public TSModeInfo DeviceAdress {
            get {
                return this.deviceAdressField;
            }
            set {
                this.deviceAdressField = value;
                this.RaisePropertyChanged("DeviceAdress");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public TSStringInfo IPAdress {
            get {
                return this.iPAdressField;
            }
            set {
                this.iPAdressField = value;
                this.RaisePropertyChanged("IPAdress");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public TSStringInfo SerialPortPara {
            get {
                return this.serialPortParaField;
            }
            set {
                this.serialPortParaField = value;
                this.RaisePropertyChanged("SerialPortPara");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public TSStringInfo ConnectionPara {
            get {
                return this.connectionParaField;
            }
            set {
                this.connectionParaField = value;
                this.RaisePropertyChanged("ConnectionPara");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public TSSelectListInfo InfoSelectList {
            get {
                return this.infoSelectListField;
            }
            set {
                this.infoSelectListField = value;
                this.RaisePropertyChanged("InfoSelectList");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public TSSelectListInfo FGSelectList {
            get {
                return this.fGSelectListField;
            }
            set {
                this.fGSelectListField = value;
                this.RaisePropertyChanged("FGSelectList");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public TSModeInfo GoKeyDefaultTimeZone {
            get {
                return this.goKeyDefaultTimeZoneField;
            }
            set {
                this.goKeyDefaultTimeZoneField = value;
                this.RaisePropertyChanged("GoKeyDefaultTimeZone");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public TSModeInfo ComeKeyDefaultTimeZone {
            get {
                return this.comeKeyDefaultTimeZoneField;
            }
            set {
                this.comeKeyDefaultTimeZoneField = value;
                this.RaisePropertyChanged("ComeKeyDefaultTimeZone");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public TSModeInfo HandlingErrorMode {
            get {
                return this.handlingErrorModeField;
            }
            set {
                this.handlingErrorModeField = value;
                this.RaisePropertyChanged("HandlingErrorMode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public TSModeInfo KeylessEventRecordingMode {
            get {
                return this.keylessEventRecordingModeField;
            }
            set {
                this.keylessEventRecordingModeField = value;
                this.RaisePropertyChanged("KeylessEventRecordingMode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public TSModeInfo PinMode {
            get {
                return this.pinModeField;
            }
            set {
                this.pinModeField = value;
                this.RaisePropertyChanged("PinMode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public TSModeInfo PinLen {
            get {
                return this.pinLenField;
            }
            set {
                this.pinLenField = value;
                this.RaisePropertyChanged("PinLen");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public TSModeInfo PinPos {
            get {
                return this.pinPosField;
            }
            set {
                this.pinPosField = value;
                this.RaisePropertyChanged("PinPos");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public TSModeInfo DoorOpenMode {
            get {
                return this.doorOpenModeField;
            }
            set {
                this.doorOpenModeField = value;
                this.RaisePropertyChanged("DoorOpenMode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public TSModeInfo SummerTimeChangeMode {
            get {
                return this.summerTimeChangeModeField;
            }
            set {
                this.summerTimeChangeModeField = value;
                this.RaisePropertyChanged("SummerTimeChangeMode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public TSModeInfo KeyAssignmentMode {
            get {
                return this.keyAssignmentModeField;
            }
            set {
                this.keyAssignmentModeField = value;
                this.RaisePropertyChanged("KeyAssignmentMode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public TSModeInfo DialogTextMode {
            get {
                return this.dialogTextModeField;
            }
            set {
                this.dialogTextModeField = value;
                this.RaisePropertyChanged("DialogTextMode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public TSModeInfo InfoDisplayMode {
            get {
                return this.infoDisplayModeField;
            }
            set {
                this.infoDisplayModeField = value;
                this.RaisePropertyChanged("InfoDisplayMode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public TSModeInfo PocketCheckMode {
            get {
                return this.pocketCheckModeField;
            }
            set {
                this.pocketCheckModeField = value;
                this.RaisePropertyChanged("PocketCheckMode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public TSModeInfo CardCodeLen {
            get {
                return this.cardCodeLenField;
            }
            set {
                this.cardCodeLenField = value;
                this.RaisePropertyChanged("CardCodeLen");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public TSModeInfo CardCodePos {
            get {
                return this.cardCodePosField;
            }
            set {
                this.cardCodePosField = value;
                this.RaisePropertyChanged("CardCodePos");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public TSStringInfo CalendarID {
            get {
                return this.calendarIDField;
            }
            set {
                this.calendarIDField = value;
                this.RaisePropertyChanged("CalendarID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public TSModeInfo GlobalTimeZone {
            get {
                return this.globalTimeZoneField;
            }
            set {
                this.globalTimeZoneField = value;
                this.RaisePropertyChanged("GlobalTimeZone");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public TSModeInfo DeviceLogMode {
            get {
                return this.deviceLogModeField;
            }
            set {
                this.deviceLogModeField = value;
                this.RaisePropertyChanged("DeviceLogMode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public int MaxReaders {
            get {
                return this.maxReadersField;
            }
            set {
                this.maxReadersField = value;
                this.RaisePropertyChanged("MaxReaders");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public int MaxDoors {
            get {
                return this.maxDoorsField;
            }
            set {
                this.maxDoorsField = value;
                this.RaisePropertyChanged("MaxDoors");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public TSModeInfo BookOkTimeOut {
            get {
                return this.bookOkTimeOutField;
            }
            set {
                this.bookOkTimeOutField = value;
                this.RaisePropertyChanged("BookOkTimeOut");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public TSModeInfo BookLogicalOrder {
            get {
                return this.bookLogicalOrderField;
            }
            set {
                this.bookLogicalOrderField = value;
                this.RaisePropertyChanged("BookLogicalOrder");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public TSDateTimeInfo LastTSUpdate {
            get {
                return this.lastTSUpdateField;
            }
            set {
                this.lastTSUpdateField = value;
                this.RaisePropertyChanged("LastTSUpdate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public TSStringInfo SerialNumber {
            get {
                return this.serialNumberField;
            }
            set {
                this.serialNumberField = value;
                this.RaisePropertyChanged("SerialNumber");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public TSModeInfo LockWriteMode {
            get {
                return this.lockWriteModeField;
            }
            set {
                this.lockWriteModeField = value;
                this.RaisePropertyChanged("LockWriteMode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public TSModeInfo AccessControl {
            get {
                return this.accessControlField;
            }
            set {
                this.accessControlField = value;
                this.RaisePropertyChanged("AccessControl");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=35)]
        public TSDeviceTypes[] ConnectableReaderTypes {
            get {
                return this.connectableReaderTypesField;
            }
            set {
                this.connectableReaderTypesField = value;
                this.RaisePropertyChanged("ConnectableReaderTypes");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=36)]
        public TSDeviceTypes[] ConnectableDoorTypes {
            get {
                return this.connectableDoorTypesField;
            }
            set {
                this.connectableDoorTypesField = value;
                this.RaisePropertyChanged("ConnectableDoorTypes");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public TSModeInfo DeviceCommands {
            get {
                return this.deviceCommandsField;
            }
            set {
                this.deviceCommandsField = value;
                this.RaisePropertyChanged("DeviceCommands");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public TSModeInfo EventLogMode {
            get {
                return this.eventLogModeField;
            }
            set {
                this.eventLogModeField = value;
                this.RaisePropertyChanged("EventLogMode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        public TSModeInfo ShowExternalInputTimeOut {
            get {
                return this.showExternalInputTimeOutField;
            }
            set {
                this.showExternalInputTimeOutField = value;
                this.RaisePropertyChanged("ShowExternalInputTimeOut");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        public TSModeInfo BookLockTimeOut {
            get {
                return this.bookLockTimeOutField;
            }
            set {
                this.bookLockTimeOutField = value;
                this.RaisePropertyChanged("BookLockTimeOut");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=41)]
        public TSModeInfo BookSecondsEnabled {
            get {
                return this.bookSecondsEnabledField;
            }
            set {
                this.bookSecondsEnabledField = value;
                this.RaisePropertyChanged("BookSecondsEnabled");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=42)]
        public TSModeInfo RelayswitchTimezone {
            get {
                return this.relayswitchTimezoneField;
            }
            set {
                this.relayswitchTimezoneField = value;
                this.RaisePropertyChanged("RelayswitchTimezone");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=43)]
        public TSStringInfo MandantToken {
            get {
                return this.mandantTokenField;
            }
            set {
                this.mandantTokenField = value;
                this.RaisePropertyChanged("MandantToken");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=44)]
        public TSStringInfo SerialNumberOpMode {
            get {
                return this.serialNumberOpModeField;
            }
            set {
                this.serialNumberOpModeField = value;
                this.RaisePropertyChanged("SerialNumberOpMode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=45)]
        public TSModeInfo ConnQoSPercent {
            get {
                return this.connQoSPercentField;
            }
            set {
                this.connQoSPercentField = value;
                this.RaisePropertyChanged("ConnQoSPercent");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=46)]
        public TSStringInfo OpMode {
            get {
                return this.opModeField;
            }
            set {
                this.opModeField = value;
                this.RaisePropertyChanged("OpMode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=47)]
        public TSStringInfo LastGetOpModeOk {
            get {
                return this.lastGetOpModeOkField;
            }
            set {
                this.lastGetOpModeOkField = value;
                this.RaisePropertyChanged("LastGetOpModeOk");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=48)]
        public TSStringInfo LastErrorMessage {
            get {
                return this.lastErrorMessageField;
            }
            set {
                this.lastErrorMessageField = value;
                this.RaisePropertyChanged("LastErrorMessage");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=49)]
        public TSStringInfo ConnLastOk {
            get {
                return this.connLastOkField;
            }
            set {
                this.connLastOkField = value;
                this.RaisePropertyChanged("ConnLastOk");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=50)]
        public TSStringInfo ConnLastErr {
            get {
                return this.connLastErrField;
            }
            set {
                this.connLastErrField = value;
                this.RaisePropertyChanged("ConnLastErr");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=51)]
        public TSStringInfo TEGetLastCompleteOk {
            get {
                return this.tEGetLastCompleteOkField;
            }
            set {
                this.tEGetLastCompleteOkField = value;
                this.RaisePropertyChanged("TEGetLastCompleteOk");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=52)]
        public TSStringInfo HWDefLastCompleteOk {
            get {
                return this.hWDefLastCompleteOkField;
            }
            set {
                this.hWDefLastCompleteOkField = value;
                this.RaisePropertyChanged("HWDefLastCompleteOk");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=53)]
        public TSStringInfo SetTimeLastCompleteOk {
            get {
                return this.setTimeLastCompleteOkField;
            }
            set {
                this.setTimeLastCompleteOkField = value;
                this.RaisePropertyChanged("SetTimeLastCompleteOk");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=54)]
        public TSStringInfo ResetLastCompleteOk {
            get {
                return this.resetLastCompleteOkField;
            }
            set {
                this.resetLastCompleteOkField = value;
                this.RaisePropertyChanged("ResetLastCompleteOk");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=55)]
        public TSStringInfo SyncLastOk {
            get {
                return this.syncLastOkField;
            }
            set {
                this.syncLastOkField = value;
                this.RaisePropertyChanged("SyncLastOk");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=56)]
        public TSModeInfo TimeDifferenceSec {
            get {
                return this.timeDifferenceSecField;
            }
            set {
                this.timeDifferenceSecField = value;
                this.RaisePropertyChanged("TimeDifferenceSec");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=57)]
        public TSStringInfo TECount {
            get {
                return this.tECountField;
            }
            set {
                this.tECountField = value;
                this.RaisePropertyChanged("TECount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=58)]
        public TSStringInfo IDCardCount {
            get {
                return this.iDCardCountField;
            }
            set {
                this.iDCardCountField = value;
                this.RaisePropertyChanged("IDCardCount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=59)]
        public TSStringInfo FirmwareVersion {
            get {
                return this.firmwareVersionField;
            }
            set {
                this.firmwareVersionField = value;
                this.RaisePropertyChanged("FirmwareVersion");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=60)]
        public TSStringInfo Time {
            get {
                return this.timeField;
            }
            set {
                this.timeField = value;
                this.RaisePropertyChanged("Time");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=61)]
        public TSStringInfo Controller {
            get {
                return this.controllerField;
            }
            set {
                this.controllerField = value;
                this.RaisePropertyChanged("Controller");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=62)]
        public TSStringInfo LastTermBoot {
            get {
                return this.lastTermBootField;
            }
            set {
                this.lastTermBootField = value;
                this.RaisePropertyChanged("LastTermBoot");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=63)]
        public TSStringInfo LastRamInit {
            get {
                return this.lastRamInitField;
            }
            set {
                this.lastRamInitField = value;
                this.RaisePropertyChanged("LastRamInit");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=64)]
        public TSStringInfo TELastMaxSendedDataHub {
            get {
                return this.tELastMaxSendedDataHubField;
            }
            set {
                this.tELastMaxSendedDataHubField = value;
                this.RaisePropertyChanged("TELastMaxSendedDataHub");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=65)]
        public TSStringInfo LastSendMessage {
            get {
                return this.lastSendMessageField;
            }
            set {
                this.lastSendMessageField = value;
                this.RaisePropertyChanged("LastSendMessage");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=66)]
        public TSStringInfo ConnectionUrl {
            get {
                return this.connectionUrlField;
            }
            set {
                this.connectionUrlField = value;
                this.RaisePropertyChanged("ConnectionUrl");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=67)]
        public TSStringInfo Host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
                this.RaisePropertyChanged("Host");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=68)]
        public TSModeInfo IsLicensed {
            get {
                return this.isLicensedField;
            }
            set {
                this.isLicensedField = value;
                this.RaisePropertyChanged("IsLicensed");
            }
        }
    }
}
