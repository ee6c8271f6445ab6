namespace TS.Management.Lib.TSWebserviceReference {
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetIDCards", WrapperNamespace="http://TServiceV0.org/", IsWrapped=true)]
    public partial class GetIDCardsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://TServiceV0.org/")]
        public TS.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=0)]
        public string CardCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=1)]
        public int DeviceID;
        
        public GetIDCardsRequest() {
        }
        
        public GetIDCardsRequest(TS.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel, string CardCode, int DeviceID) {
            this.AuthUserModel = AuthUserModel;
            this.CardCode = CardCode;
            this.DeviceID = DeviceID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetIDCards", WrapperNamespace="http://TServiceV0.org/", IsWrapped=true)]
    public partial class SetIDCardsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://TServiceV0.org/")]
        public TS.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=0)]
        public System.Data.DataSet idCards;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=1)]
        public TS.Management.Lib.TSWebserviceReference.TSSetDataModes setDataMode;
        
        public SetIDCardsRequest() {
        }
        
        public SetIDCardsRequest(TS.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel, System.Data.DataSet idCards, TS.Management.Lib.TSWebserviceReference.TSSetDataModes setDataMode) {
            this.AuthUserModel = AuthUserModel;
            this.idCards = idCards;
            this.setDataMode = setDataMode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetIDCardsToDevice", WrapperNamespace="http://TServiceV0.org/", IsWrapped=true)]
    public partial class SetIDCardsToDeviceRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://TServiceV0.org/")]
        public TS.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=0)]
        public string deviceSpec;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=1)]
        public TS.Management.Lib.TSWebserviceReference.TSSetIDCardToDeviceModes setIDCardMode;

        public SetIDCardsToDeviceRequest() {
        }
        
        public SetIDCardsToDeviceRequest(TS.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel, string deviceSpec, TS.Management.Lib.TSWebserviceReference.TSSetIDCardToDeviceModes setIDCardMode) {
            this.AuthUserModel = AuthUserModel;
            this.deviceSpec = deviceSpec;
            this.setIDCardMode = setIDCardMode;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetIDCardsToDevicePrio", WrapperNamespace="http://TServiceV0.org/", IsWrapped=true)]
    public partial class SetIDCardsToDevicePrioRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://TServiceV0.org/")]
        public AuthUserModel AuthUserModel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=0)]
        public string deviceSpec;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=1)]
        public TSSetIDCardToDeviceModes setIDCardMode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=2)]
        public int priority;
        
        public SetIDCardsToDevicePrioRequest() {
        }
        
        public SetIDCardsToDevicePrioRequest(AuthUserModel AuthUserModel, string deviceSpec, TSSetIDCardToDeviceModes setIDCardMode, int priority) {
            this.AuthUserModel = AuthUserModel;
            this.deviceSpec = deviceSpec;
            this.setIDCardMode = setIDCardMode;
            this.priority = priority;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RestoreTE", WrapperNamespace="http://TServiceV0.org/", IsWrapped=true)]
    public partial class RestoreTERequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://TServiceV0.org/")]
        public AuthUserModel AuthUserModel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=0)]
        public System.DateTime TEGetTime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=1)]
        public TEStorageStates RestoredState;
        
        public RestoreTERequest() {
        }
        
        public RestoreTERequest(AuthUserModel AuthUserModel, System.DateTime TEGetTime, TEStorageStates RestoredState) {
            this.AuthUserModel = AuthUserModel;
            this.TEGetTime = TEGetTime;
            this.RestoredState = RestoredState;
        }
    }
}
