using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
namespace TS.Management.Lib.TSWebserviceReference {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="public_TSEnums", WrapperNamespace="http://TServiceV0.org/", IsWrapped=true)]
    public class public_TSEnumsRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://TServiceV0.org/")]
        public TS.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=0)]
        public TS.Management.Lib.TSWebserviceReference.TSDoorActions a;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=1)]
        public TS.Management.Lib.TSWebserviceReference.TSTerminalOperationModes b;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=2)]
        public TS.Management.Lib.TSWebserviceReference.TSSetHardwareDefToDeviceActions c;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=3)]
        public TS.Management.Lib.TSWebserviceReference.TSTerminalProtocols d;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=4)]
        public TS.Management.Lib.TSWebserviceReference.TSTerminalConnectionTypes e;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=5)]
        public TS.Management.Lib.TSWebserviceReference.TSSetIDCardToDeviceModes g;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=6)]
        public TS.Management.Lib.TSWebserviceReference.TSSetDataModes h;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=7)]
        public TS.Management.Lib.TSWebserviceReference.TSDeviceBaseTypes i;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=8)]
        public TS.Management.Lib.TSWebserviceReference.TSLogCategories j;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=9)]
        public TS.Management.Lib.TSWebserviceReference.TSResponseTypes k;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=10)]
        public TS.Management.Lib.TSWebserviceReference.TSAppReqStates l;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=11)]
        public TS.Management.Lib.TSWebserviceReference.TSAppReqCmds m;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=12)]
        public TS.Management.Lib.TSWebserviceReference.TSPriorities n;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=13)]
        public TS.Management.Lib.TSWebserviceReference.TEStorageStates o;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=14)]
        public TS.Management.Lib.TSWebserviceReference.TEventTypes p;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=15)]
        public TS.Management.Lib.TSWebserviceReference.TSSetHardwareDefToDeviceActions q;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=16)]
        public TS.Management.Lib.TSWebserviceReference.TSTGroupType r;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=17)]
        public TS.Management.Lib.TSWebserviceReference.TSDeviceCommands s;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=18)]
        public TS.Management.Lib.TSWebserviceReference.TSCardTypes v;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=19)]
        public TS.Management.Lib.TSWebserviceReference.TESubTypes w;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=20)]
        public TS.Management.Lib.TSWebserviceReference.TSDayTypes x;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=21)]
        public TS.Management.Lib.TSWebserviceReference.TSDoorOpenModes y;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=22)]
        public TS.Management.Lib.TSWebserviceReference.TSTimeUnit z;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=23)]
        public TS.Management.Lib.TSWebserviceReference.TSRtsMode aa;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=24)]
        public TS.Management.Lib.TSWebserviceReference.TSEventLogModes bb;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=25)]
        public TS.Management.Lib.TSWebserviceReference.TSProjectNumberMode cc;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=26)]
        public TS.Management.Lib.TSWebserviceReference.TSSchedulerJobs dd;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=27)]
        public TS.Management.Lib.TSWebserviceReference.TerminalBaseSnrInfo ee;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=28)]
        public TS.Management.Lib.TSWebserviceReference.TerminalCommunicationSnrInfo ff;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=29)]
        public TS.Management.Lib.TSWebserviceReference.TerminalReaderSnrInfo gg;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=30)]
        public TS.Management.Lib.TSWebserviceReference.TSTGroup hh;
        
        public public_TSEnumsRequest() {
        }
        
        public public_TSEnumsRequest(TS.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel, TS.Management.Lib.TSWebserviceReference.TSDoorActions a, TS.Management.Lib.TSWebserviceReference.TSTerminalOperationModes b, TS.Management.Lib.TSWebserviceReference.TSSetHardwareDefToDeviceActions c, TS.Management.Lib.TSWebserviceReference.TSTerminalProtocols d, TS.Management.Lib.TSWebserviceReference.TSTerminalConnectionTypes e, TS.Management.Lib.TSWebserviceReference.TSSetIDCardToDeviceModes g, TS.Management.Lib.TSWebserviceReference.TSSetDataModes h, TS.Management.Lib.TSWebserviceReference.TSDeviceBaseTypes i, TS.Management.Lib.TSWebserviceReference.TSLogCategories j, TS.Management.Lib.TSWebserviceReference.TSResponseTypes k, TS.Management.Lib.TSWebserviceReference.TSAppReqStates l, TS.Management.Lib.TSWebserviceReference.TSAppReqCmds m, TS.Management.Lib.TSWebserviceReference.TSPriorities n, TS.Management.Lib.TSWebserviceReference.TEStorageStates o, TS.Management.Lib.TSWebserviceReference.TEventTypes p, TS.Management.Lib.TSWebserviceReference.TSSetHardwareDefToDeviceActions q, TS.Management.Lib.TSWebserviceReference.TSTGroupType r, TS.Management.Lib.TSWebserviceReference.TSDeviceCommands s, TS.Management.Lib.TSWebserviceReference.TSCardTypes v, TS.Management.Lib.TSWebserviceReference.TESubTypes w, TS.Management.Lib.TSWebserviceReference.TSDayTypes x, TS.Management.Lib.TSWebserviceReference.TSDoorOpenModes y, TS.Management.Lib.TSWebserviceReference.TSTimeUnit z, TS.Management.Lib.TSWebserviceReference.TSRtsMode aa, TS.Management.Lib.TSWebserviceReference.TSEventLogModes bb, TS.Management.Lib.TSWebserviceReference.TSProjectNumberMode cc, TS.Management.Lib.TSWebserviceReference.TSSchedulerJobs dd, TS.Management.Lib.TSWebserviceReference.TerminalBaseSnrInfo ee, TS.Management.Lib.TSWebserviceReference.TerminalCommunicationSnrInfo ff, TS.Management.Lib.TSWebserviceReference.TerminalReaderSnrInfo gg, TS.Management.Lib.TSWebserviceReference.TSTGroup hh) {
            this.AuthUserModel = AuthUserModel;
            this.a = a;
            this.b = b;
            this.c = c;
            this.d = d;
            this.e = e;
            this.g = g;
            this.h = h;
            this.i = i;
            this.j = j;
            this.k = k;
            this.l = l;
            this.m = m;
            this.n = n;
            this.o = o;
            this.p = p;
            this.q = q;
            this.r = r;
            this.s = s;
            this.v = v;
            this.w = w;
            this.x = x;
            this.y = y;
            this.z = z;
            this.aa = aa;
            this.bb = bb;
            this.cc = cc;
            this.dd = dd;
            this.ee = ee;
            this.ff = ff;
            this.gg = gg;
            this.hh = hh;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDeviceTypeInfoWithCulture", WrapperNamespace="http://TServiceV0.org/", IsWrapped=true)]
    public class GetDeviceTypeInfoWithCultureRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://TServiceV0.org/")]
        public TS.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=0)]
        public string device;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=1)]
        public string culture;
        
        public GetDeviceTypeInfoWithCultureRequest() {
        }
        
        public GetDeviceTypeInfoWithCultureRequest(TS.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel, string device, string culture) {
            this.AuthUserModel = AuthUserModel;
            this.device = device;
            this.culture = culture;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSchedulderJobInfoWithCulture", WrapperNamespace="http://TServiceV0.org/", IsWrapped=true)]
    public class GetSchedulderJobInfoWithCultureRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://TServiceV0.org/")]
        public TS.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=0)]
        public string job;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=1)]
        public string culture;
        
        public GetSchedulderJobInfoWithCultureRequest() {
        }
        
        public GetSchedulderJobInfoWithCultureRequest(TS.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel, string job, string culture) {
            this.AuthUserModel = AuthUserModel;
            this.job = job;
            this.culture = culture;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RunAppReq", WrapperNamespace="http://TServiceV0.org/", IsWrapped=true)]
    public class RunAppReqRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://TServiceV0.org/")]
        public TS.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=0)]
        public TS.Management.Lib.TSWebserviceReference.TSAppReqCmds appReqCmd;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=1)]
        public string appReqPara;
        
        public RunAppReqRequest() {
        }
        
        public RunAppReqRequest(TS.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel, TS.Management.Lib.TSWebserviceReference.TSAppReqCmds appReqCmd, string appReqPara) {
            this.AuthUserModel = AuthUserModel;
            this.appReqCmd = appReqCmd;
            this.appReqPara = appReqPara;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ImportFileByDeviceID", WrapperNamespace="http://TServiceV0.org/", IsWrapped=true)]
    public class ImportFileByDeviceIDRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://TServiceV0.org/")]
        public TS.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=0)]
        public int DeviceID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=1)]
        public TS.Management.Lib.TSWebserviceReference.TSFile[] inFiles;
        
        public ImportFileByDeviceIDRequest() {
        }
        
        public ImportFileByDeviceIDRequest(TS.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel, int DeviceID, TS.Management.Lib.TSWebserviceReference.TSFile[] inFiles) {
            this.AuthUserModel = AuthUserModel;
            this.DeviceID = DeviceID;
            this.inFiles = inFiles;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ImportFileBySerial", WrapperNamespace="http://TServiceV0.org/", IsWrapped=true)]
    public class ImportFileBySerialRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://TServiceV0.org/")]
        public TS.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=0)]
        public string serialNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=1)]
        public TS.Management.Lib.TSWebserviceReference.TSFile[] inFiles;
        
        public ImportFileBySerialRequest() {
        }
        
        public ImportFileBySerialRequest(TS.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel, string serialNo, TS.Management.Lib.TSWebserviceReference.TSFile[] inFiles) {
            this.AuthUserModel = AuthUserModel;
            this.serialNo = serialNo;
            this.inFiles = inFiles;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SyncDataBySerial", WrapperNamespace="http://TServiceV0.org/", IsWrapped=true)]
    public class SyncDataBySerialRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://TServiceV0.org/")]
        public TS.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=0)]
        public string serialNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=1)]
        public int cmds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=2)]
        public TS.Management.Lib.TSWebserviceReference.TSFile[] inFiles;
        
        public SyncDataBySerialRequest() {
        }
        
        public SyncDataBySerialRequest(TS.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel, string serialNo, int cmds, TS.Management.Lib.TSWebserviceReference.TSFile[] inFiles) {
            this.AuthUserModel = AuthUserModel;
            this.serialNo = serialNo;
            this.cmds = cmds;
            this.inFiles = inFiles;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SyncDataByDeviceID", WrapperNamespace="http://TServiceV0.org/", IsWrapped=true)]
    public class SyncDataByDeviceIDRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://TServiceV0.org/")]
        public TS.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=0)]
        public int DeviceID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=1)]
        public int cmds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=2)]
        public TS.Management.Lib.TSWebserviceReference.TSFile[] inFiles;
        
        public SyncDataByDeviceIDRequest() {
        }
        
        public SyncDataByDeviceIDRequest(TS.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel, int DeviceID, int cmds, TS.Management.Lib.TSWebserviceReference.TSFile[] inFiles) {
            this.AuthUserModel = AuthUserModel;
            this.DeviceID = DeviceID;
            this.cmds = cmds;
            this.inFiles = inFiles;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LockGetEncryptedIDCardWithExpiration", WrapperNamespace="http://TServiceV0.org/", IsWrapped=true)]
    public class LockGetEncryptedIDCardWithExpirationRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://TServiceV0.org/")]
        public TS.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=0)]
        public string UId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://TServiceV0.org/", Order=1)]
        public System.DateTime expirationDate;
        
        public LockGetEncryptedIDCardWithExpirationRequest() {
        }
        
        public LockGetEncryptedIDCardWithExpirationRequest(TS.Management.Lib.TSWebserviceReference.AuthUserModel AuthUserModel, string UId, System.DateTime expirationDate) {
            this.AuthUserModel = AuthUserModel;
            this.UId = UId;
            this.expirationDate = expirationDate;
        }
    }
}
