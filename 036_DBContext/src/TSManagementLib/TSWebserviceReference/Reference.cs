namespace CYSAREX.Management.Lib.TSWebserviceReference {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LockGetDecryptedIDCard", WrapperNamespace="http://TServiceV0.org/", IsWrapped=true)]
    public partial class LockGetDecryptedIDCardRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://TServiceV0.org/")]
        public CYSAREX.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=0)]
        public string UId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=1)]
        public string encrypted;
        
        public LockGetDecryptedIDCardRequest() {
        }
        
        public LockGetDecryptedIDCardRequest(CYSAREX.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel, string UId, string encrypted) {
            this.AuthUserModel = AuthUserModel;
            this.UId = UId;
            this.encrypted = encrypted;
        }
    }
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LockGetEncryptedTransportCard", WrapperNamespace="http://TServiceV0.org/", IsWrapped=true)]
    public partial class LockGetEncryptedTransportCardRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://TServiceV0.org/")]
        public CYSAREX.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=0)]
        public string UId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=1)]
        public ushort lockSystemID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=2)]
        public string areaZones;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=3)]
        public CYSAREX.Management.Lib.TSWebserviceReference.TSLockTransportDataModes lockTransportDataMode;
        
        public LockGetEncryptedTransportCardRequest() {
        }
        
        public LockGetEncryptedTransportCardRequest(CYSAREX.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel, string UId, ushort lockSystemID, string areaZones, CYSAREX.Management.Lib.TSWebserviceReference.TSLockTransportDataModes lockTransportDataMode) {
            this.AuthUserModel = AuthUserModel;
            this.UId = UId;
            this.lockSystemID = lockSystemID;
            this.areaZones = areaZones;
            this.lockTransportDataMode = lockTransportDataMode;
        }
    }
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LockGetDataTransport", WrapperNamespace="http://TServiceV0.org/", IsWrapped=true)]
    public partial class LockGetDataTransportRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://TServiceV0.org/")]
        public CYSAREX.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=0)]
        public ushort lockSystemID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=1)]
        public string areaZones;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=2)]
        public CYSAREX.Management.Lib.TSWebserviceReference.TSLockTransportDataModes lockTransportDataMode;
        
        public LockGetDataTransportRequest() {
        }
        
        public LockGetDataTransportRequest(CYSAREX.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel, ushort lockSystemID, string areaZones, CYSAREX.Management.Lib.TSWebserviceReference.TSLockTransportDataModes lockTransportDataMode) {
            this.AuthUserModel = AuthUserModel;
            this.lockSystemID = lockSystemID;
            this.areaZones = areaZones;
            this.lockTransportDataMode = lockTransportDataMode;
        }
    }
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LockGetDecryptedTransportCard", WrapperNamespace="http://TServiceV0.org/", IsWrapped=true)]
    public partial class LockGetDecryptedTransportCardRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://TServiceV0.org/")]
        public CYSAREX.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=0)]
        public string UId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=1)]
        public string encrypted;
        
        public LockGetDecryptedTransportCardRequest() {
        }
        
        public LockGetDecryptedTransportCardRequest(CYSAREX.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel, string UId, string encrypted) {
            this.AuthUserModel = AuthUserModel;
            this.UId = UId;
            this.encrypted = encrypted;
        }
    }
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LockGetTransportCardDataType", WrapperNamespace="http://TServiceV0.org/", IsWrapped=true)]
    public partial class LockGetTransportCardDataTypeRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://TServiceV0.org/")]
        public CYSAREX.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=0)]
        public string UId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=1)]
        public string encrypted;
        
        public LockGetTransportCardDataTypeRequest() {
        }
        
        public LockGetTransportCardDataTypeRequest(CYSAREX.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel, string UId, string encrypted) {
            this.AuthUserModel = AuthUserModel;
            this.UId = UId;
            this.encrypted = encrypted;
        }
    }
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LockGetEncryptedConfigCard", WrapperNamespace="http://TServiceV0.org/", IsWrapped=true)]
    public partial class LockGetEncryptedConfigCardRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://TServiceV0.org/")]
        public CYSAREX.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=0)]
        public string UId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=1)]
        public ushort lockSystemID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=2)]
        public string areaZones;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=3)]
        public System.Data.DataSet setTime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=4)]
        public CYSAREX.Management.Lib.TSWebserviceReference.TSLockConfigDataModes lockConfigDataMode;
        
        public LockGetEncryptedConfigCardRequest() {
        }
        
        public LockGetEncryptedConfigCardRequest(CYSAREX.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel, string UId, ushort lockSystemID, string areaZones, System.Data.DataSet setTime, CYSAREX.Management.Lib.TSWebserviceReference.TSLockConfigDataModes lockConfigDataMode) {
            this.AuthUserModel = AuthUserModel;
            this.UId = UId;
            this.lockSystemID = lockSystemID;
            this.areaZones = areaZones;
            this.setTime = setTime;
            this.lockConfigDataMode = lockConfigDataMode;
        }
    }
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LockGetDecryptedConfigCard", WrapperNamespace="http://TServiceV0.org/", IsWrapped=true)]
    public partial class LockGetDecryptedConfigCardRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://TServiceV0.org/")]
        public CYSAREX.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=0)]
        public string UId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=1)]
        public string encrypted;
        
        public LockGetDecryptedConfigCardRequest() {
        }
        
        public LockGetDecryptedConfigCardRequest(CYSAREX.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel, string UId, string encrypted) {
            this.AuthUserModel = AuthUserModel;
            this.UId = UId;
            this.encrypted = encrypted;
        }
    }
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LockGetDataConfig", WrapperNamespace="http://TServiceV0.org/", IsWrapped=true)]
    public partial class LockGetDataConfigRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://TServiceV0.org/")]
        public CYSAREX.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=0)]
        public ushort lockSystemID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=1)]
        public string areaZones;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=2)]
        public System.Data.DataSet setTime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=3)]
        public CYSAREX.Management.Lib.TSWebserviceReference.TSLockConfigDataModes lockConfigDataMode;
        
        public LockGetDataConfigRequest() {
        }
        
        public LockGetDataConfigRequest(CYSAREX.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel, ushort lockSystemID, string areaZones, System.Data.DataSet setTime, CYSAREX.Management.Lib.TSWebserviceReference.TSLockConfigDataModes lockConfigDataMode) {
            this.AuthUserModel = AuthUserModel;
            this.lockSystemID = lockSystemID;
            this.areaZones = areaZones;
            this.setTime = setTime;
            this.lockConfigDataMode = lockConfigDataMode;
        }
    }
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LockGetEmptyStateCard", WrapperNamespace="http://TServiceV0.org/", IsWrapped=true)]
    public partial class LockGetEmptyStateCardRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://TServiceV0.org/")]
        public CYSAREX.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=0)]
        public string UId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=1)]
        public ushort lockSystemID;
        
        public LockGetEmptyStateCardRequest() {
        }
        
        public LockGetEmptyStateCardRequest(CYSAREX.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel, string UId, ushort lockSystemID) {
            this.AuthUserModel = AuthUserModel;
            this.UId = UId;
            this.lockSystemID = lockSystemID;
        }
    }
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LockGetDecryptedStateCard", WrapperNamespace="http://TServiceV0.org/", IsWrapped=true)]
    public partial class LockGetDecryptedStateCardRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://TServiceV0.org/")]
        public CYSAREX.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=0)]
        public string UId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=1)]
        public string encrypted;
        
        public LockGetDecryptedStateCardRequest() {
        }
        
        public LockGetDecryptedStateCardRequest(CYSAREX.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel, string UId, string encrypted) {
            this.AuthUserModel = AuthUserModel;
            this.UId = UId;
            this.encrypted = encrypted;
        }
    }
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DORDALIXGetBerechtigungsProfil", WrapperNamespace="http://TServiceV0.org/", IsWrapped=true)]
    public partial class DORDALIXGetBerechtigungsProfilRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://TServiceV0.org/")]
        public CYSAREX.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=0)]
        public int deviceID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=1)]
        public string schemaVersion;
        
        public DORDALIXGetBerechtigungsProfilRequest() {
        }
        
        public DORDALIXGetBerechtigungsProfilRequest(CYSAREX.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel, int deviceID, string schemaVersion) {
            this.AuthUserModel = AuthUserModel;
            this.deviceID = deviceID;
            this.schemaVersion = schemaVersion;
        }
    }
}
