namespace RENBETIX.SyncTimiStick.TSWebservice {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Data;
    

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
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
        
        private TSModeInfo isLicensedField;
        
        /// <remarks/>
        public TSStringInfo Protocol {
            get {
                return this.protocolField;
            }
            set {
                this.protocolField = value;
            }
        }
        
        /// <remarks/>
        public TSModeInfo TGroup {
            get {
                return this.tGroupField;
            }
            set {
                this.tGroupField = value;
            }
        }
        
        /// <remarks/>
        public TSModeInfo ConnectionType {
            get {
                return this.connectionTypeField;
            }
            set {
                this.connectionTypeField = value;
            }
        }
        
        /// <remarks/>
        public TSModeInfo DeviceAdress {
            get {
                return this.deviceAdressField;
            }
            set {
                this.deviceAdressField = value;
            }
        }
        
        /// <remarks/>
        public TSStringInfo IPAdress {
            get {
                return this.iPAdressField;
            }
            set {
                this.iPAdressField = value;
            }
        }
        
        /// <remarks/>
        public TSStringInfo SerialPortPara {
            get {
                return this.serialPortParaField;
            }
            set {
                this.serialPortParaField = value;
            }
        }
        
        /// <remarks/>
        public TSStringInfo ConnectionPara {
            get {
                return this.connectionParaField;
            }
            set {
                this.connectionParaField = value;
            }
        }
        
        /// <remarks/>
        public TSSelectListInfo InfoSelectList {
            get {
                return this.infoSelectListField;
            }
            set {
                this.infoSelectListField = value;
            }
        }
        
        /// <remarks/>
        public TSSelectListInfo FGSelectList {
            get {
                return this.fGSelectListField;
            }
            set {
                this.fGSelectListField = value;
            }
        }
        
        /// <remarks/>
        public TSModeInfo GoKeyDefaultTimeZone {
            get {
                return this.goKeyDefaultTimeZoneField;
            }
            set {
                this.goKeyDefaultTimeZoneField = value;
            }
        }
        
        /// <remarks/>
        public TSModeInfo ComeKeyDefaultTimeZone {
            get {
                return this.comeKeyDefaultTimeZoneField;
            }
            set {
                this.comeKeyDefaultTimeZoneField = value;
            }
        }
        
        /// <remarks/>
        public TSModeInfo HandlingErrorMode {
            get {
                return this.handlingErrorModeField;
            }
            set {
                this.handlingErrorModeField = value;
            }
        }

        /// <remarks/>
        public TSModeInfo KeylessEventRecordingMode {
            get {
                return this.keylessEventRecordingModeField;
            }
            set {
                this.keylessEventRecordingModeField = value;
            }
        }
        
        /// <remarks/>
        public TSModeInfo PinMode {
            get {
                return this.pinModeField;
            }
            set {
                this.pinModeField = value;
            }
        }
        
        /// <remarks/>
        public TSModeInfo PinLen {
            get {
                return this.pinLenField;
            }
            set {
                this.pinLenField = value;
            }
        }
        
        /// <remarks/>
        public TSModeInfo PinPos {
            get {
                return this.pinPosField;
            }
            set {
                this.pinPosField = value;
            }
        }
        
        /// <remarks/>
        public TSModeInfo DoorOpenMode {
            get {
                return this.doorOpenModeField;
            }
            set {
                this.doorOpenModeField = value;
            }
        }
        
        /// <remarks/>
        public TSModeInfo SummerTimeChangeMode {
            get {
                return this.summerTimeChangeModeField;
            }
            set {
                this.summerTimeChangeModeField = value;
            }
        }
        
        /// <remarks/>
        public TSModeInfo KeyAssignmentMode {
            get {
                return this.keyAssignmentModeField;
            }
            set {
                this.keyAssignmentModeField = value;
            }
        }
        
        /// <remarks/>
        public TSModeInfo DialogTextMode {
            get {
                return this.dialogTextModeField;
            }
            set {
                this.dialogTextModeField = value;
            }
        }
        
        /// <remarks/>
        public TSModeInfo InfoDisplayMode {
            get {
                return this.infoDisplayModeField;
            }
            set {
                this.infoDisplayModeField = value;
            }
        }
        
        /// <remarks/>
        public TSModeInfo PocketCheckMode {
            get {
                return this.pocketCheckModeField;
            }
            set {
                this.pocketCheckModeField = value;
            }
        }
        
        /// <remarks/>
        public TSModeInfo CardCodeLen {
            get {
                return this.cardCodeLenField;
            }
            set {
                this.cardCodeLenField = value;
            }
        }
        
        /// <remarks/>
        public TSModeInfo CardCodePos {
            get {
                return this.cardCodePosField;
            }
            set {
                this.cardCodePosField = value;
            }
        }
        
        /// <remarks/>
        public TSStringInfo CalendarID {
            get {
                return this.calendarIDField;
            }
            set {
                this.calendarIDField = value;
            }
        }
        
        /// <remarks/>
        public TSModeInfo GlobalTimeZone {
            get {
                return this.globalTimeZoneField;
            }
            set {
                this.globalTimeZoneField = value;
            }
        }
        
        /// <remarks/>
        public TSModeInfo DeviceLogMode {
            get {
                return this.deviceLogModeField;
            }
            set {
                this.deviceLogModeField = value;
            }
        }
        
        /// <remarks/>
        public int MaxReaders {
            get {
                return this.maxReadersField;
            }
            set {
                this.maxReadersField = value;
            }
        }
        
        /// <remarks/>
        public int MaxDoors {
            get {
                return this.maxDoorsField;
            }
            set {
                this.maxDoorsField = value;
            }
        }
        
        /// <remarks/>
        public TSModeInfo BookOkTimeOut {
            get {
                return this.bookOkTimeOutField;
            }
            set {
                this.bookOkTimeOutField = value;
            }
        }
        
        /// <remarks/>
        public TSModeInfo BookLogicalOrder {
            get {
                return this.bookLogicalOrderField;
            }
            set {
                this.bookLogicalOrderField = value;
            }
        }
        
        /// <remarks/>
        public TSDateTimeInfo LastTSUpdate {
            get {
                return this.lastTSUpdateField;
            }
            set {
                this.lastTSUpdateField = value;
            }
        }
        
        /// <remarks/>
        public TSStringInfo SerialNumber {
            get {
                return this.serialNumberField;
            }
            set {
                this.serialNumberField = value;
            }
        }
        
        /// <remarks/>
        public TSModeInfo LockWriteMode {
            get {
                return this.lockWriteModeField;
            }
            set {
                this.lockWriteModeField = value;
            }
        }
        
        /// <remarks/>
        public TSModeInfo AccessControl {
            get {
                return this.accessControlField;
            }
            set {
                this.accessControlField = value;
            }
        }
        
        /// <remarks/>
        public TSDeviceTypes[] ConnectableReaderTypes {
            get {
                return this.connectableReaderTypesField;
            }
            set {
                this.connectableReaderTypesField = value;
            }
        }
        
        /// <remarks/>
        public TSDeviceTypes[] ConnectableDoorTypes {
            get {
                return this.connectableDoorTypesField;
            }
            set {
                this.connectableDoorTypesField = value;
            }
        }
        
        /// <remarks/>
        public TSModeInfo DeviceCommands {
            get {
                return this.deviceCommandsField;
            }
            set {
                this.deviceCommandsField = value;
            }
        }
        
        /// <remarks/>
        public TSModeInfo EventLogMode {
            get {
                return this.eventLogModeField;
            }
            set {
                this.eventLogModeField = value;
            }
        }
        
        /// <remarks/>
        public TSModeInfo ShowExternalInputTimeOut {
            get {
                return this.showExternalInputTimeOutField;
            }
            set {
                this.showExternalInputTimeOutField = value;
            }
        }
        
        /// <remarks/>
        public TSModeInfo BookLockTimeOut {
            get {
                return this.bookLockTimeOutField;
            }
            set {
                this.bookLockTimeOutField = value;
            }
        }
        
        /// <remarks/>
        public TSModeInfo BookSecondsEnabled {
            get {
                return this.bookSecondsEnabledField;
            }
            set {
                this.bookSecondsEnabledField = value;
            }
        }
        
        /// <remarks/>
        public TSModeInfo RelayswitchTimezone {
            get {
                return this.relayswitchTimezoneField;
            }
            set {
                this.relayswitchTimezoneField = value;
            }
        }
        
        /// <remarks/>
        public TSStringInfo SerialNumberOpMode {
            get {
                return this.serialNumberOpModeField;
            }
            set {
                this.serialNumberOpModeField = value;
            }
        }
        
        /// <remarks/>
        public TSModeInfo ConnQoSPercent {
            get {
                return this.connQoSPercentField;
            }
            set {
                this.connQoSPercentField = value;
            }
        }
        
        /// <remarks/>
        public TSStringInfo OpMode {
            get {
                return this.opModeField;
            }
            set {
                this.opModeField = value;
            }
        }
        
        /// <remarks/>
        public TSStringInfo LastGetOpModeOk {
            get {
                return this.lastGetOpModeOkField;
            }
            set {
                this.lastGetOpModeOkField = value;
            }
        }
        
        /// <remarks/>
        public TSStringInfo LastErrorMessage {
            get {
                return this.lastErrorMessageField;
            }
            set {
                this.lastErrorMessageField = value;
            }
        }
        
        /// <remarks/>
        public TSStringInfo ConnLastOk {
            get {
                return this.connLastOkField;
            }
            set {
                this.connLastOkField = value;
            }
        }
        
        /// <remarks/>
        public TSStringInfo ConnLastErr {
            get {
                return this.connLastErrField;
            }
            set {
                this.connLastErrField = value;
            }
        }
        
        /// <remarks/>
        public TSStringInfo TEGetLastCompleteOk {
            get {
                return this.tEGetLastCompleteOkField;
            }
            set {
                this.tEGetLastCompleteOkField = value;
            }
        }
        
        /// <remarks/>
        public TSStringInfo HWDefLastCompleteOk {
            get {
                return this.hWDefLastCompleteOkField;
            }
            set {
                this.hWDefLastCompleteOkField = value;
            }
        }
        
        /// <remarks/>
        public TSStringInfo SetTimeLastCompleteOk {
            get {
                return this.setTimeLastCompleteOkField;
            }
            set {
                this.setTimeLastCompleteOkField = value;
            }
        }
        
        /// <remarks/>
        public TSStringInfo ResetLastCompleteOk {
            get {
                return this.resetLastCompleteOkField;
            }
            set {
                this.resetLastCompleteOkField = value;
            }

        }

        /// <remarks/>
        public TSStringInfo SyncLastOk {
            get {
                return this.syncLastOkField;
            }
            set {
                this.syncLastOkField = value;
            }

        }

        /// <remarks/>
        public TSModeInfo TimeDifferenceSec {
            get {
                return this.timeDifferenceSecField;
            }
            set {
                this.timeDifferenceSecField = value;
            }
        }
        
        /// <remarks/>
        public TSStringInfo TECount {
            get {
                return this.tECountField;
            }
            set {
                this.tECountField = value;
            }
        }
        
        /// <remarks/>
        public TSStringInfo IDCardCount {
            get {
                return this.iDCardCountField;
            }
            set {
                this.iDCardCountField = value;
            }
        }
        
        /// <remarks/>
        public TSStringInfo FirmwareVersion {
            get {
                return this.firmwareVersionField;
            }
            set {
                this.firmwareVersionField = value;
            }
        }
        
        /// <remarks/>
        public TSStringInfo Time {
            get {
                return this.timeField;
            }
            set {
                this.timeField = value;
            }
        }
        
        /// <remarks/>
        public TSStringInfo Controller {
            get {
                return this.controllerField;
            }
            set {
                this.controllerField = value;
            }
        }
        
        /// <remarks/>
        public TSStringInfo LastTermBoot {
            get {
                return this.lastTermBootField;
            }
            set {
                this.lastTermBootField = value;
            }
        }
        
        /// <remarks/>
        public TSStringInfo LastRamInit {
            get {
                return this.lastRamInitField;
            }
            set {
                this.lastRamInitField = value;
            }
        }
        
        /// <remarks/>
        public TSModeInfo IsLicensed {
            get {
                return this.isLicensedField;
            }
            set {
                this.isLicensedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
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
        
        /// <remarks/>
        public TSDeviceTypes ReaderType {
            get {
                return this.readerTypeField;
            }
            set {
                this.readerTypeField = value;
            }
        }
        
        /// <remarks/>
        public TSModeInfo Connected {
            get {
                return this.connectedField;
            }
            set {
                this.connectedField = value;
            }
        }
        
        /// <remarks/>
        public TSModeInfo ConnectionNo {
            get {
                return this.connectionNoField;
            }
            set {
                this.connectionNoField = value;
            }
        }
        
        /// <remarks/>
        public TSDateTimeInfo LastTSUpdate {
            get {
                return this.lastTSUpdateField;
            }
            set {
                this.lastTSUpdateField = value;
            }
        }
        
        /// <remarks/>
        public TSModeInfo ConnectionType {
            get {
                return this.connectionTypeField;
            }
            set {
                this.connectionTypeField = value;
            }
        }
        
        /// <remarks/>
        public TSModeInfo PinEnabled {
            get {
                return this.pinEnabledField;
            }
            set {
                this.pinEnabledField = value;
            }
        }

        /// <remarks/>
        public TSModeInfo SubDeviceAdress {
            get {
                return this.subDeviceAdressField;
            }
            set {
                this.subDeviceAdressField = value;
            }
        }

        /// <remarks/>
        public TSModeInfo TimeZoneId {
            get {
                return this.timeZoneIdField;
            }
            set {
                this.timeZoneIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TServiceV0.org/")]
    public partial class FieldDefinition {
        
        private string fieldNameField;
        
        private string fieldTypeField;
        
        private UpdateFieldModes fieldModeField;
        
        private TSUpdateEffectModes updateEffectModeField;
        
        private bool fieldAllowNullField;
        
        /// <remarks/>
        public string FieldName {
            get {
                return this.fieldNameField;
            }
            set {
                this.fieldNameField = value;
            }
        }
        
        /// <remarks/>
        public string FieldType {
            get {
                return this.fieldTypeField;
            }
            set {
                this.fieldTypeField = value;
            }
        }
        
        /// <remarks/>
        public UpdateFieldModes FieldMode {
            get {
                return this.fieldModeField;
            }
            set {
                this.fieldModeField = value;
            }
        }
        
        /// <remarks/>
        public TSUpdateEffectModes UpdateEffectMode {
            get {
                return this.updateEffectModeField;
            }
            set {
                this.updateEffectModeField = value;
            }
        }
        
        /// <remarks/>
        public bool FieldAllowNull {
            get {
                return this.fieldAllowNullField;
            }
            set {
                this.fieldAllowNullField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TServiceV0.org/")]
    public partial class TSFile {
        
        private string fileNameField;
        
        private byte[] fileContentField;

        private string parentDirField;

        /// <remarks/>
        public string FileName {
            get {
                return this.fileNameField;
            }
            set {
                this.fileNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] FileContent {
            get {
                return this.fileContentField;
            }
            set {
                this.fileContentField = value;
            }
        }

        /// <remarks/>
        public string ParentDir {
            get {
                return this.parentDirField;
            }
            set {
                this.parentDirField = value;
            }
        }

    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TServiceV0.org/")]
    public partial class TSResponse {
        
        private TSResponseTypes tsResponseTypeField;
        
        private long tsAppReqIDField;
        
        private TSAppReqStates tsAppReqStateField;
        
        private int tsProgressPerCentField;
        
        private string tsResponseParaField;
        
        private string tsResponseErrorField;
        
        private System.Data.DataSet tsResponseDataField;
        
        private TSFile[] tsResponseFilesField;
        
        /// <remarks/>
        public TSResponseTypes tsResponseType {
            get {
                return this.tsResponseTypeField;
            }
            set {
                this.tsResponseTypeField = value;
            }
        }
        
        /// <remarks/>
        public long tsAppReqID {
            get {
                return this.tsAppReqIDField;
            }
            set {
                this.tsAppReqIDField = value;
            }
        }
        
        /// <remarks/>
        public TSAppReqStates tsAppReqState {
            get {
                return this.tsAppReqStateField;
            }
            set {
                this.tsAppReqStateField = value;
            }
        }
        
        /// <remarks/>
        public int tsProgressPerCent {
            get {
                return this.tsProgressPerCentField;
            }
            set {
                this.tsProgressPerCentField = value;
            }
        }
        
        /// <remarks/>
        public string tsResponsePara {
            get {
                return this.tsResponseParaField;
            }
            set {
                this.tsResponseParaField = value;
            }
        }
        
        /// <remarks/>
        public string tsResponseError {
            get {
                return this.tsResponseErrorField;
            }
            set {
                this.tsResponseErrorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Data.DataSet tsResponseData {
            get {
                return this.tsResponseDataField;
            }
            set {
                this.tsResponseDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("tsResponseFiles")]
        public TSFile[] tsResponseFiles {
            get {
                return this.tsResponseFilesField;
            }
            set {
                this.tsResponseFilesField = value;
            }
        }
    }
}
