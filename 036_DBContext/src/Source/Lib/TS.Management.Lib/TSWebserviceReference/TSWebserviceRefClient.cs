namespace TS.Management.Lib.TSWebserviceReference {
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTEFromDevicePrio", WrapperNamespace="http://TServiceV0.org/", IsWrapped=true)]
    public partial class GetTEFromDevicePrioRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://TServiceV0.org/")]
        public AuthUserModel AuthUserModel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=0)]
        public string deviceSpec;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=1)]
        public int priority;
        
        public GetTEFromDevicePrioRequest() {
        }
        
        public GetTEFromDevicePrioRequest(AuthUserModel AuthUserModel, string deviceSpec, int priority) {
            this.AuthUserModel = AuthUserModel;
            this.deviceSpec = deviceSpec;
            this.priority = priority;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteTEFromDevicePrio", WrapperNamespace="http://TServiceV0.org/", IsWrapped=true)]
    public partial class DeleteTEFromDevicePrioRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://TServiceV0.org/")]
        public AuthUserModel AuthUserModel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=0)]
        public string deviceSpec;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=1)]
        public int priority;
        
        public DeleteTEFromDevicePrioRequest() {
        }
        
        public DeleteTEFromDevicePrioRequest(AuthUserModel AuthUserModel, string deviceSpec, int priority) {
            this.AuthUserModel = AuthUserModel;
            this.deviceSpec = deviceSpec;
            this.priority = priority;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetSchedulerPara", WrapperNamespace="http://TServiceV0.org/", IsWrapped=true)]
    public partial class SetSchedulerParaRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://TServiceV0.org/")]
        public AuthUserModel AuthUserModel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=0)]
        public System.Data.DataSet schedulerJobs;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=1)]
        public TSSetDataModes setDataMode;
        
        public SetSchedulerParaRequest() {
        }
        
        public SetSchedulerParaRequest(AuthUserModel AuthUserModel, System.Data.DataSet schedulerJobs, TSSetDataModes setDataMode) {
            this.AuthUserModel = AuthUserModel;
            this.schedulerJobs = schedulerJobs;
            this.setDataMode = setDataMode;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetHardwareDef", WrapperNamespace="http://TServiceV0.org/", IsWrapped=true)]
    public partial class SetHardwareDefRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://TServiceV0.org/")]
        public AuthUserModel AuthUserModel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=0)]
        public System.Data.DataSet newData;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=1)]
        public TSSetDataModes setDataMode;
        
        public SetHardwareDefRequest() {
        }
        
        public SetHardwareDefRequest(AuthUserModel AuthUserModel, System.Data.DataSet newData, TSSetDataModes setDataMode) {
            this.AuthUserModel = AuthUserModel;
            this.newData = newData;
            this.setDataMode = setDataMode;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetHardwareDefToDevice", WrapperNamespace="http://TServiceV0.org/", IsWrapped=true)]
    public partial class SetHardwareDefToDeviceRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://TServiceV0.org/")]
        public AuthUserModel AuthUserModel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=0)]
        public int deviceID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=1)]
        public int setHardWareDefToDeviceAction;
        
        public SetHardwareDefToDeviceRequest() {
        }
        
        public SetHardwareDefToDeviceRequest(AuthUserModel AuthUserModel, int deviceID, int setHardWareDefToDeviceAction) {
            this.AuthUserModel = AuthUserModel;
            this.deviceID = deviceID;
            this.setHardWareDefToDeviceAction = setHardWareDefToDeviceAction;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetHardwareDefToDevicePrio", WrapperNamespace="http://TServiceV0.org/", IsWrapped=true)]
    public partial class SetHardwareDefToDevicePrioRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://TServiceV0.org/")]
        public AuthUserModel AuthUserModel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=0)]
        public int deviceID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=1)]
        public int setHardWareDefToDeviceAction;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=2)]
        public int priority;
        
        public SetHardwareDefToDevicePrioRequest() {
        }
        
        public SetHardwareDefToDevicePrioRequest(AuthUserModel AuthUserModel, int deviceID, int setHardWareDefToDeviceAction, int priority) {
            this.AuthUserModel = AuthUserModel;
            this.deviceID = deviceID;
            this.setHardWareDefToDeviceAction = setHardWareDefToDeviceAction;
            this.priority = priority;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetOpModeFromDevicePrio", WrapperNamespace="http://TServiceV0.org/", IsWrapped=true)]
    public partial class GetOpModeFromDevicePrioRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://TServiceV0.org/")]
        public AuthUserModel AuthUserModel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=0)]
        public int deviceID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=1)]
        public int priority;
        
        public GetOpModeFromDevicePrioRequest() {
        }
        
        public GetOpModeFromDevicePrioRequest(AuthUserModel AuthUserModel, int deviceID, int priority) {
            this.AuthUserModel = AuthUserModel;
            this.deviceID = deviceID;
            this.priority = priority;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetSelectListDef", WrapperNamespace="http://TServiceV0.org/", IsWrapped=true)]
    public partial class SetSelectListDefRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://TServiceV0.org/")]
        public AuthUserModel AuthUserModel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=0)]
        public System.Data.DataSet newData;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=1)]
        public TSSetDataModes setDataMode;
        
        public SetSelectListDefRequest() {
        }
        
        public SetSelectListDefRequest(AuthUserModel AuthUserModel, System.Data.DataSet newData, TSSetDataModes setDataMode) {
            this.AuthUserModel = AuthUserModel;
            this.newData = newData;
            this.setDataMode = setDataMode;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetCalendarDef", WrapperNamespace="http://TServiceV0.org/", IsWrapped=true)]
    public partial class SetCalendarDefRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://TServiceV0.org/")]
        public AuthUserModel AuthUserModel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=0)]
        public System.Data.DataSet newData;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=1)]
        public TSSetDataModes setDataMode;
        
        public SetCalendarDefRequest() {
        }
        
        public SetCalendarDefRequest(AuthUserModel AuthUserModel, System.Data.DataSet newData, TSSetDataModes setDataMode) {
            this.AuthUserModel = AuthUserModel;
            this.newData = newData;
            this.setDataMode = setDataMode;
        }
    }
}
