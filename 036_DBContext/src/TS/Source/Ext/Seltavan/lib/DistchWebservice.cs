namespace TS.Management.Lib.TSWebserviceReference {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TServiceV0.org/")]
    public partial class TSSchedulerModeInfo : TSSchedulerFieldInfo {
        
        private int minValueField;
        
        private int maxValueField;
        
        private TSJobParameterValueInfo[] supportedValuesField;
        
        private object defaultValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int MinValue {
            get {
                return this.minValueField;
            }
            set {
                this.minValueField = value;
                this.RaisePropertyChanged("MinValue");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int MaxValue {
            get {
                return this.maxValueField;
            }
            set {
                this.maxValueField = value;
                this.RaisePropertyChanged("MaxValue");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("SupportedValue")]
        public TSJobParameterValueInfo[] SupportedValues {
            get {
                return this.supportedValuesField;
            }
            set {
                this.supportedValuesField = value;
                this.RaisePropertyChanged("SupportedValues");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public object DefaultValue {
            get {
                return this.defaultValueField;
            }
            set {
                this.defaultValueField = value;
                this.RaisePropertyChanged("DefaultValue");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TServiceV0.org/")]
    public partial class TSDateTimeInfo : TSFieldInfo {
        
        private string defaultValueField;
        
        private TSDateParts datePartField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string DefaultValue {
            get {
                return this.defaultValueField;
            }
            set {
                this.defaultValueField = value;
                this.RaisePropertyChanged("DefaultValue");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public TSDateParts DatePart {
            get {
                return this.datePartField;
            }
            set {
                this.datePartField = value;
                this.RaisePropertyChanged("DatePart");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TServiceV0.org/")]
    public partial class TSStringInfo : TSFieldInfo {
        
        private string defaultValueField;
        
        private string regExPatternField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string DefaultValue {
            get {
                return this.defaultValueField;
            }
            set {
                this.defaultValueField = value;
                this.RaisePropertyChanged("DefaultValue");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string RegExPattern {
            get {
                return this.regExPatternField;
            }
            set {
                this.regExPatternField = value;
                this.RaisePropertyChanged("RegExPattern");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TServiceV0.org/")]
    public partial class TSSelectListInfo : TSFieldInfo {
        
        private int defaultValueField;
        
        private int maxDisplayTextLengthField;
        
        private int maxKeyLengthField;
        
        private int maxItemCountField;
        
        private int minItemCountField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int DefaultValue {
            get {
                return this.defaultValueField;
            }
            set {
                this.defaultValueField = value;
                this.RaisePropertyChanged("DefaultValue");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int MaxDisplayTextLength {
            get {
                return this.maxDisplayTextLengthField;
            }
            set {
                this.maxDisplayTextLengthField = value;
                this.RaisePropertyChanged("MaxDisplayTextLength");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int MaxKeyLength {
            get {
                return this.maxKeyLengthField;
            }
            set {
                this.maxKeyLengthField = value;
                this.RaisePropertyChanged("MaxKeyLength");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int MaxItemCount {
            get {
                return this.maxItemCountField;
            }
            set {
                this.maxItemCountField = value;
                this.RaisePropertyChanged("MaxItemCount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int MinItemCount {
            get {
                return this.minItemCountField;
            }
            set {
                this.minItemCountField = value;
                this.RaisePropertyChanged("MinItemCount");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TServiceV0.org/")]
    public partial class TSModeInfo : TSFieldInfo {
        
        private int minValueField;
        
        private int maxValueField;
        
        private TSModeValueInfo[] supportedValuesField;
        
        private object defaultValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int MinValue {
            get {
                return this.minValueField;
            }
            set {
                this.minValueField = value;
                this.RaisePropertyChanged("MinValue");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int MaxValue {
            get {
                return this.maxValueField;
            }
            set {
                this.maxValueField = value;
                this.RaisePropertyChanged("MaxValue");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("SupportedValue")]
        public TSModeValueInfo[] SupportedValues {
            get {
                return this.supportedValuesField;
            }
            set {
                this.supportedValuesField = value;
                this.RaisePropertyChanged("SupportedValues");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public object DefaultValue {
            get {
                return this.defaultValueField;
            }
            set {
                this.defaultValueField = value;
                this.RaisePropertyChanged("DefaultValue");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TServiceV0.org/")]
    public partial class TSSchedulerJobsInfo : TSObjectTypeInfo {
        
        private string jobnameField;
        
        private TSSchedulerModeInfo[] jobParametersField;
        
        private TSStringInfo jobParaField;
        
        private TSModeInfo cycleSecondsField;
        
        private TSModeInfo cycleSecondsOffSetField;
        
        private TSModeInfo priorityField;
        
        private TSModeInfo timeOutField;
        
        private TSModeInfo dayListField;
        
        private TSStringInfo timeFromField;
        
        private TSStringInfo timeToField;
        
        private TSDateTimeInfo dateFromField;
        
        private TSDateTimeInfo dateToField;
        
        private TSStringInfo execTimeField;
        
        private TSStringInfo execLastTimeField;
        
        private TSStringInfo lastRunField;
        
        private TSModeInfo lastRunJobStateField;
        
        private TSModeInfo setIDCardModeField;
        
        private TSModeInfo actionSetField;
        
        private TSModeInfo setHardwareDefToDeviceActionField;
        
        private TSModeInfo tGroupListField;
        
        private TSDateTimeInfo lastTSUpdateField;
        
        private TSStringInfo disabledField;
        
        private TSModeInfo jobField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Jobname {
            get {
                return this.jobnameField;
            }
            set {
                this.jobnameField = value;
                this.RaisePropertyChanged("Jobname");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("JobParameter")]
        public TSSchedulerModeInfo[] JobParameters {
            get {
                return this.jobParametersField;
            }
            set {
                this.jobParametersField = value;
                this.RaisePropertyChanged("JobParameters");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public TSStringInfo JobPara {
            get {
                return this.jobParaField;
            }
            set {
                this.jobParaField = value;
                this.RaisePropertyChanged("JobPara");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public TSModeInfo CycleSeconds {
            get {
                return this.cycleSecondsField;
            }
            set {
                this.cycleSecondsField = value;
                this.RaisePropertyChanged("CycleSeconds");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public TSModeInfo CycleSecondsOffSet {
            get {
                return this.cycleSecondsOffSetField;
            }
            set {
                this.cycleSecondsOffSetField = value;
                this.RaisePropertyChanged("CycleSecondsOffSet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public TSModeInfo Priority {
            get {
                return this.priorityField;
            }
            set {
                this.priorityField = value;
                this.RaisePropertyChanged("Priority");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public TSModeInfo TimeOut {
            get {
                return this.timeOutField;
            }
            set {
                this.timeOutField = value;
                this.RaisePropertyChanged("TimeOut");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public TSModeInfo DayList {
            get {
                return this.dayListField;
            }
            set {
                this.dayListField = value;
                this.RaisePropertyChanged("DayList");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public TSStringInfo TimeFrom {
            get {
                return this.timeFromField;
            }
            set {
                this.timeFromField = value;
                this.RaisePropertyChanged("TimeFrom");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public TSStringInfo TimeTo {
            get {
                return this.timeToField;
            }
            set {
                this.timeToField = value;
                this.RaisePropertyChanged("TimeTo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public TSDateTimeInfo DateFrom {
            get {
                return this.dateFromField;
            }
            set {
                this.dateFromField = value;
                this.RaisePropertyChanged("DateFrom");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public TSDateTimeInfo DateTo {
            get {
                return this.dateToField;
            }
            set {
                this.dateToField = value;
                this.RaisePropertyChanged("DateTo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public TSStringInfo ExecTime {
            get {
                return this.execTimeField;
            }
            set {
                this.execTimeField = value;
                this.RaisePropertyChanged("ExecTime");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public TSStringInfo ExecLastTime {
            get {
                return this.execLastTimeField;
            }
            set {
                this.execLastTimeField = value;
                this.RaisePropertyChanged("ExecLastTime");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public TSStringInfo LastRun {
            get {
                return this.lastRunField;
            }
            set {
                this.lastRunField = value;
                this.RaisePropertyChanged("LastRun");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public TSModeInfo LastRunJobState {
            get {
                return this.lastRunJobStateField;
            }
            set {
                this.lastRunJobStateField = value;
                this.RaisePropertyChanged("LastRunJobState");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public TSModeInfo SetIDCardMode {
            get {
                return this.setIDCardModeField;
            }
            set {
                this.setIDCardModeField = value;
                this.RaisePropertyChanged("SetIDCardMode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public TSModeInfo ActionSet {
            get {
                return this.actionSetField;
            }
            set {
                this.actionSetField = value;
                this.RaisePropertyChanged("ActionSet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public TSModeInfo SetHardwareDefToDeviceAction {
            get {
                return this.setHardwareDefToDeviceActionField;
            }
            set {
                this.setHardwareDefToDeviceActionField = value;
                this.RaisePropertyChanged("SetHardwareDefToDeviceAction");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public TSModeInfo TGroupList {
            get {
                return this.tGroupListField;
            }
            set {
                this.tGroupListField = value;
                this.RaisePropertyChanged("TGroupList");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public TSDateTimeInfo LastTSUpdate {
            get {
                return this.lastTSUpdateField;
            }
            set {
                this.lastTSUpdateField = value;
                this.RaisePropertyChanged("LastTSUpdate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public TSStringInfo Disabled {
            get {
                return this.disabledField;
            }
            set {
                this.disabledField = value;
                this.RaisePropertyChanged("Disabled");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public TSModeInfo Job {
            get {
                return this.jobField;
            }
            set {
                this.jobField = value;
                this.RaisePropertyChanged("Job");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TSDoorTypeInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TSReaderTypeInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TSTerminalTypeInfo))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TServiceV0.org/")]
    public abstract partial class TSDeviceTypeInfo : TSObjectTypeInfo {
        
        private TSDeviceTypes deviceTypeField;
        
        private TSModeInfo deviceBaseTypeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TSDeviceTypes DeviceType {
            get {
                return this.deviceTypeField;
            }
            set {
                this.deviceTypeField = value;
                this.RaisePropertyChanged("DeviceType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public TSModeInfo DeviceBaseType {
            get {
                return this.deviceBaseTypeField;
            }
            set {
                this.deviceBaseTypeField = value;
                this.RaisePropertyChanged("DeviceBaseType");
            }
        }
    }
}
