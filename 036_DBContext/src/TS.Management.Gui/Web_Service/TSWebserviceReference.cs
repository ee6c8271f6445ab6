namespace TS.Management.Lib.TSWebserviceReference {
    #pragma warning disable 1591
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetTimeZoneDef", WrapperNamespace="http://TServiceV0.org/", IsWrapped=true)]
    public class SetTimeZoneDefRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://TServiceV0.org/")]
        public TS.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=0)]
        public System.Data.DataSet newData;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=1)]
        public TSSetDataModes setDataMode;
        
        public SetTimeZoneDefRequest() {
        }
        
        public SetTimeZoneDefRequest(TS.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel, System.Data.DataSet newData, TSSetDataModes setDataMode) {
            this.AuthUserModel = AuthUserModel;
            this.newData = newData;
            this.setDataMode = setDataMode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetAccessControlDef", WrapperNamespace="http://TServiceV0.org/", IsWrapped=true)]
    public class SetAccessControlDefRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://TServiceV0.org/")]
        public TS.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=0)]
        public System.Data.DataSet newData;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=1)]
        public TSSetDataModes setDataMode;
        
        public SetAccessControlDefRequest() {
        }
        
        public SetAccessControlDefRequest(TS.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel, System.Data.DataSet newData, TSSetDataModes setDataMode) {
            this.AuthUserModel = AuthUserModel;
            this.newData = newData;
            this.setDataMode = setDataMode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetLog", WrapperNamespace="http://TServiceV0.org/", IsWrapped=true)]
    public class GetLogRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://TServiceV0.org/")]
        public TS.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=0)]
        public TSGetLogMode GetLogMode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=1)]
        public long id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=2)]
        public System.DateTime fromTime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=3)]
        public System.DateTime toTime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=4)]
        public string logCategories;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=5)]
        public string deviceIDs;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=6)]
        public string message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=7)]
        public string method;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=8)]
        public string result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=9)]
        public string thread;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=10)]
        public string details;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=11)]
        public long duration;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=12)]
        public long maxRowCount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=13)]
        public string order;
        
        public GetLogRequest() {
        }
        
        public GetLogRequest(TS.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel, TSGetLogMode GetLogMode, long id, System.DateTime fromTime, System.DateTime toTime, string logCategories, string deviceIDs, string message, string method, string result, string thread, string details, long duration, long maxRowCount, string order) {
            this.AuthUserModel = AuthUserModel;
            this.GetLogMode = GetLogMode;
            this.id = id;
            this.fromTime = fromTime;
            this.toTime = toTime;
            this.logCategories = logCategories;
            this.deviceIDs = deviceIDs;
            this.message = message;
            this.method = method;
            this.result = result;
            this.thread = thread;
            this.details = details;
            this.duration = duration;
            this.maxRowCount = maxRowCount;
            this.order = order;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTEProt", WrapperNamespace="http://TServiceV0.org/", IsWrapped=true)]
    public class GetTEProtRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://TServiceV0.org/")]
        public TS.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=0)]
        public TSGetLogMode GetLogMode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=1)]
        public string wherePara;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=2)]
        public long maxRowCount;
        
        public GetTEProtRequest() {
        }
        
        public GetTEProtRequest(TS.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel, TSGetLogMode GetLogMode, string wherePara, long maxRowCount) {
            this.AuthUserModel = AuthUserModel;
            this.GetLogMode = GetLogMode;
            this.wherePara = wherePara;
            this.maxRowCount = maxRowCount;
        }
    }
}
