namespace TS.Management.Lib.TSWebserviceReference {
    using System.Data;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TSWebServiceSoapClient : System.ServiceModel.ClientBase<TSWebServiceSoap>, TSWebServiceSoap {
        
        public TSWebServiceSoapClient() {
        }
        
        public TSWebServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public TSWebServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TSWebServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TSWebServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAppReqStateResponse TSWebServiceSoap.GetAppReqState(GetAppReqStateRequest request) {
            return base.Channel.GetAppReqState(request);
        }
        
        public TSResponse GetAppReqState(AuthUserModel AuthUserModel, long appReqID) {
            GetAppReqStateRequest inValue = new GetAppReqStateRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.appReqID = appReqID;
            GetAppReqStateResponse retVal = ((TSWebServiceSoap)(this)).GetAppReqState(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAppReqStateResponse> TSWebServiceSoap.GetAppReqStateAsync(GetAppReqStateRequest request) {
            return base.Channel.GetAppReqStateAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetAppReqStateResponse> GetAppReqStateAsync(AuthUserModel AuthUserModel, long appReqID) {
            GetAppReqStateRequest inValue = new GetAppReqStateRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.appReqID = appReqID;
            return ((TSWebServiceSoap)(this)).GetAppReqStateAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetIDCardsResponse TSWebServiceSoap.GetIDCards(GetIDCardsRequest request) {
            return base.Channel.GetIDCards(request);
        }
        
        public TSResponse GetIDCards(AuthUserModel AuthUserModel, string CardCode, int DeviceID) {
            GetIDCardsRequest inValue = new GetIDCardsRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.CardCode = CardCode;
            inValue.DeviceID = DeviceID;
            GetIDCardsResponse retVal = ((TSWebServiceSoap)(this)).GetIDCards(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetIDCardsResponse> TSWebServiceSoap.GetIDCardsAsync(GetIDCardsRequest request) {
            return base.Channel.GetIDCardsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetIDCardsResponse> GetIDCardsAsync(AuthUserModel AuthUserModel, string CardCode, int DeviceID) {
            GetIDCardsRequest inValue = new GetIDCardsRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.CardCode = CardCode;
            inValue.DeviceID = DeviceID;
            return ((TSWebServiceSoap)(this)).GetIDCardsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetIDCardsResponse TSWebServiceSoap.SetIDCards(SetIDCardsRequest request) {
            return base.Channel.SetIDCards(request);
        }
        
        public TSResponse SetIDCards(AuthUserModel AuthUserModel, System.Data.DataSet idCards, TSSetDataModes setDataMode) {
            SetIDCardsRequest inValue = new SetIDCardsRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.idCards = idCards;
            inValue.setDataMode = setDataMode;
            SetIDCardsResponse retVal = ((TSWebServiceSoap)(this)).SetIDCards(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetIDCardsResponse> TSWebServiceSoap.SetIDCardsAsync(SetIDCardsRequest request) {
            return base.Channel.SetIDCardsAsync(request);
        }
        
        public System.Threading.Tasks.Task<SetIDCardsResponse> SetIDCardsAsync(AuthUserModel AuthUserModel, System.Data.DataSet idCards, TSSetDataModes setDataMode) {
            SetIDCardsRequest inValue = new SetIDCardsRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.idCards = idCards;
            inValue.setDataMode = setDataMode;
            return ((TSWebServiceSoap)(this)).SetIDCardsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetIDCardsToDeviceResponse TSWebServiceSoap.SetIDCardsToDevice(SetIDCardsToDeviceRequest request) {
            return base.Channel.SetIDCardsToDevice(request);
        }
        
        public TSResponse SetIDCardsToDevice(AuthUserModel AuthUserModel, string deviceSpec, TSSetIDCardToDeviceModes setIDCardMode) {
            SetIDCardsToDeviceRequest inValue = new SetIDCardsToDeviceRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.deviceSpec = deviceSpec;
            inValue.setIDCardMode = setIDCardMode;
            SetIDCardsToDeviceResponse retVal = ((TSWebServiceSoap)(this)).SetIDCardsToDevice(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetIDCardsToDeviceResponse> TSWebServiceSoap.SetIDCardsToDeviceAsync(SetIDCardsToDeviceRequest request) {
            return base.Channel.SetIDCardsToDeviceAsync(request);
        }
        
        public System.Threading.Tasks.Task<SetIDCardsToDeviceResponse> SetIDCardsToDeviceAsync(AuthUserModel AuthUserModel, string deviceSpec, TSSetIDCardToDeviceModes setIDCardMode) {
            SetIDCardsToDeviceRequest inValue = new SetIDCardsToDeviceRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.deviceSpec = deviceSpec;
            inValue.setIDCardMode = setIDCardMode;
            return ((TSWebServiceSoap)(this)).SetIDCardsToDeviceAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetIDCardsToDevicePrioResponse TSWebServiceSoap.SetIDCardsToDevicePrio(SetIDCardsToDevicePrioRequest request) {
            return base.Channel.SetIDCardsToDevicePrio(request);
        }
        
        public TSResponse SetIDCardsToDevicePrio(AuthUserModel AuthUserModel, string deviceSpec, TSSetIDCardToDeviceModes setIDCardMode, int priority) {
            SetIDCardsToDevicePrioRequest inValue = new SetIDCardsToDevicePrioRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.deviceSpec = deviceSpec;
            inValue.setIDCardMode = setIDCardMode;
            inValue.priority = priority;
            SetIDCardsToDevicePrioResponse retVal = ((TSWebServiceSoap)(this)).SetIDCardsToDevicePrio(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetIDCardsToDevicePrioResponse> TSWebServiceSoap.SetIDCardsToDevicePrioAsync(SetIDCardsToDevicePrioRequest request) {
            return base.Channel.SetIDCardsToDevicePrioAsync(request);
        }
        
        public System.Threading.Tasks.Task<SetIDCardsToDevicePrioResponse> SetIDCardsToDevicePrioAsync(AuthUserModel AuthUserModel, string deviceSpec, TSSetIDCardToDeviceModes setIDCardMode, int priority) {
            SetIDCardsToDevicePrioRequest inValue = new SetIDCardsToDevicePrioRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.deviceSpec = deviceSpec;
            inValue.setIDCardMode = setIDCardMode;
            inValue.priority = priority;
            return ((TSWebServiceSoap)(this)).SetIDCardsToDevicePrioAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDeviceStateResponse TSWebServiceSoap.GetDeviceState(GetDeviceStateRequest request) {
            return base.Channel.GetDeviceState(request);
        }
        
        public TSResponse GetDeviceState(AuthUserModel AuthUserModel) {
            GetDeviceStateRequest inValue = new GetDeviceStateRequest();
            inValue.AuthUserModel = AuthUserModel;
            GetDeviceStateResponse retVal = ((TSWebServiceSoap)(this)).GetDeviceState(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetDeviceStateResponse> TSWebServiceSoap.GetDeviceStateAsync(GetDeviceStateRequest request) {
            return base.Channel.GetDeviceStateAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetDeviceStateResponse> GetDeviceStateAsync(AuthUserModel AuthUserModel) {
            GetDeviceStateRequest inValue = new GetDeviceStateRequest();
            inValue.AuthUserModel = AuthUserModel;
            return ((TSWebServiceSoap)(this)).GetDeviceStateAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTEResponse TSWebServiceSoap.GetTE(GetTERequest request) {
            return base.Channel.GetTE(request);
        }
        
        public TSResponse GetTE(AuthUserModel AuthUserModel) {
            GetTERequest inValue = new GetTERequest();
            inValue.AuthUserModel = AuthUserModel;
            GetTEResponse retVal = ((TSWebServiceSoap)(this)).GetTE(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetTEResponse> TSWebServiceSoap.GetTEAsync(GetTERequest request) {
            return base.Channel.GetTEAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetTEResponse> GetTEAsync(AuthUserModel AuthUserModel) {
            GetTERequest inValue = new GetTERequest();
            inValue.AuthUserModel = AuthUserModel;
            return ((TSWebServiceSoap)(this)).GetTEAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTEWithStateResponse TSWebServiceSoap.GetTEWithState(GetTEWithStateRequest request) {
            return base.Channel.GetTEWithState(request);
        }
        
        public TSResponse GetTEWithState(AuthUserModel AuthUserModel, TEStorageStates state) {
            GetTEWithStateRequest inValue = new GetTEWithStateRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.state = state;
            GetTEWithStateResponse retVal = ((TSWebServiceSoap)(this)).GetTEWithState(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetTEWithStateResponse> TSWebServiceSoap.GetTEWithStateAsync(GetTEWithStateRequest request) {
            return base.Channel.GetTEWithStateAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetTEWithStateResponse> GetTEWithStateAsync(AuthUserModel AuthUserModel, TEStorageStates state) {
            GetTEWithStateRequest inValue = new GetTEWithStateRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.state = state;
            return ((TSWebServiceSoap)(this)).GetTEWithStateAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTESinceThatTimeResponse TSWebServiceSoap.GetTESinceThatTime(GetTESinceThatTimeRequest request) {
            return base.Channel.GetTESinceThatTime(request);
        }
        
        public TSResponse GetTESinceThatTime(AuthUserModel AuthUserModel, System.DateTime sinceTime) {
            GetTESinceThatTimeRequest inValue = new GetTESinceThatTimeRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.sinceTime = sinceTime;
            GetTESinceThatTimeResponse retVal = ((TSWebServiceSoap)(this)).GetTESinceThatTime(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetTESinceThatTimeResponse> TSWebServiceSoap.GetTESinceThatTimeAsync(GetTESinceThatTimeRequest request) {
            return base.Channel.GetTESinceThatTimeAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetTESinceThatTimeResponse> GetTESinceThatTimeAsync(AuthUserModel AuthUserModel, System.DateTime sinceTime) {
            GetTESinceThatTimeRequest inValue = new GetTESinceThatTimeRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.sinceTime = sinceTime;
            return ((TSWebServiceSoap)(this)).GetTESinceThatTimeAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ParseTEResponse TSWebServiceSoap.ParseTE(ParseTERequest request) {
            return base.Channel.ParseTE(request);
        }
        
        public TSResponse ParseTE(AuthUserModel AuthUserModel, string deviceSpec) {
            ParseTERequest inValue = new ParseTERequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.deviceSpec = deviceSpec;
            ParseTEResponse retVal = ((TSWebServiceSoap)(this)).ParseTE(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ParseTEResponse> TSWebServiceSoap.ParseTEAsync(ParseTERequest request) {
            return base.Channel.ParseTEAsync(request);
        }
        
        public System.Threading.Tasks.Task<ParseTEResponse> ParseTEAsync(AuthUserModel AuthUserModel, string deviceSpec) {
            ParseTERequest inValue = new ParseTERequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.deviceSpec = deviceSpec;
            return ((TSWebServiceSoap)(this)).ParseTEAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RestoreTEResponse TSWebServiceSoap.RestoreTE(RestoreTERequest request) {
            return base.Channel.RestoreTE(request);
        }
        
        public TSResponse RestoreTE(AuthUserModel AuthUserModel, System.DateTime TEGetTime, TEStorageStates RestoredState) {
            RestoreTERequest inValue = new RestoreTERequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.TEGetTime = TEGetTime;
            inValue.RestoredState = RestoredState;
            RestoreTEResponse retVal = ((TSWebServiceSoap)(this)).RestoreTE(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RestoreTEResponse> TSWebServiceSoap.RestoreTEAsync(RestoreTERequest request) {
            return base.Channel.RestoreTEAsync(request);
        }
        
        public System.Threading.Tasks.Task<RestoreTEResponse> RestoreTEAsync(AuthUserModel AuthUserModel, System.DateTime TEGetTime, TEStorageStates RestoredState) {
            RestoreTERequest inValue = new RestoreTERequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.TEGetTime = TEGetTime;
            inValue.RestoredState = RestoredState;
            return ((TSWebServiceSoap)(this)).RestoreTEAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteTEResponse TSWebServiceSoap.DeleteTE(DeleteTERequest request) {
            return base.Channel.DeleteTE(request);
        }
        
        public TSResponse DeleteTE(AuthUserModel AuthUserModel) {
            DeleteTERequest inValue = new DeleteTERequest();
            inValue.AuthUserModel = AuthUserModel;
            DeleteTEResponse retVal = ((TSWebServiceSoap)(this)).DeleteTE(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DeleteTEResponse> TSWebServiceSoap.DeleteTEAsync(DeleteTERequest request) {
            return base.Channel.DeleteTEAsync(request);
        }
        
        public System.Threading.Tasks.Task<DeleteTEResponse> DeleteTEAsync(AuthUserModel AuthUserModel) {
            DeleteTERequest inValue = new DeleteTERequest();
            inValue.AuthUserModel = AuthUserModel;
            return ((TSWebServiceSoap)(this)).DeleteTEAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RecallTEResponse TSWebServiceSoap.RecallTE(RecallTERequest request) {
            return base.Channel.RecallTE(request);
        }
        
        public TSResponse RecallTE(AuthUserModel AuthUserModel) {
            RecallTERequest inValue = new RecallTERequest();
            inValue.AuthUserModel = AuthUserModel;
            RecallTEResponse retVal = ((TSWebServiceSoap)(this)).RecallTE(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RecallTEResponse> TSWebServiceSoap.RecallTEAsync(RecallTERequest request) {
            return base.Channel.RecallTEAsync(request);
        }
        
        public System.Threading.Tasks.Task<RecallTEResponse> RecallTEAsync(AuthUserModel AuthUserModel) {
            RecallTERequest inValue = new RecallTERequest();
            inValue.AuthUserModel = AuthUserModel;
            return ((TSWebServiceSoap)(this)).RecallTEAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTEFromDeviceResponse TSWebServiceSoap.GetTEFromDevice(GetTEFromDeviceRequest request) {
            return base.Channel.GetTEFromDevice(request);
        }
        
        public TSResponse GetTEFromDevice(AuthUserModel AuthUserModel, string deviceSpec) {
            GetTEFromDeviceRequest inValue = new GetTEFromDeviceRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.deviceSpec = deviceSpec;
            GetTEFromDeviceResponse retVal = ((TSWebServiceSoap)(this)).GetTEFromDevice(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetTEFromDeviceResponse> TSWebServiceSoap.GetTEFromDeviceAsync(GetTEFromDeviceRequest request) {
            return base.Channel.GetTEFromDeviceAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetTEFromDeviceResponse> GetTEFromDeviceAsync(AuthUserModel AuthUserModel, string deviceSpec) {
            GetTEFromDeviceRequest inValue = new GetTEFromDeviceRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.deviceSpec = deviceSpec;
            return ((TSWebServiceSoap)(this)).GetTEFromDeviceAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTEFromDevicePrioResponse TSWebServiceSoap.GetTEFromDevicePrio(GetTEFromDevicePrioRequest request) {
            return base.Channel.GetTEFromDevicePrio(request);
        }
        
        public TSResponse GetTEFromDevicePrio(AuthUserModel AuthUserModel, string deviceSpec, int priority) {
            GetTEFromDevicePrioRequest inValue = new GetTEFromDevicePrioRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.deviceSpec = deviceSpec;
            inValue.priority = priority;
            GetTEFromDevicePrioResponse retVal = ((TSWebServiceSoap)(this)).GetTEFromDevicePrio(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetTEFromDevicePrioResponse> TSWebServiceSoap.GetTEFromDevicePrioAsync(GetTEFromDevicePrioRequest request) {
            return base.Channel.GetTEFromDevicePrioAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetTEFromDevicePrioResponse> GetTEFromDevicePrioAsync(AuthUserModel AuthUserModel, string deviceSpec, int priority) {
            GetTEFromDevicePrioRequest inValue = new GetTEFromDevicePrioRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.deviceSpec = deviceSpec;
            inValue.priority = priority;
            return ((TSWebServiceSoap)(this)).GetTEFromDevicePrioAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteTEFromDeviceResponse TSWebServiceSoap.DeleteTEFromDevice(DeleteTEFromDeviceRequest request) {
            return base.Channel.DeleteTEFromDevice(request);
        }
        
        public TSResponse DeleteTEFromDevice(AuthUserModel AuthUserModel, string deviceSpec) {
            DeleteTEFromDeviceRequest inValue = new DeleteTEFromDeviceRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.deviceSpec = deviceSpec;
            DeleteTEFromDeviceResponse retVal = ((TSWebServiceSoap)(this)).DeleteTEFromDevice(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DeleteTEFromDeviceResponse> TSWebServiceSoap.DeleteTEFromDeviceAsync(DeleteTEFromDeviceRequest request) {
            return base.Channel.DeleteTEFromDeviceAsync(request);
        }
        
        public System.Threading.Tasks.Task<DeleteTEFromDeviceResponse> DeleteTEFromDeviceAsync(AuthUserModel AuthUserModel, string deviceSpec) {
            DeleteTEFromDeviceRequest inValue = new DeleteTEFromDeviceRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.deviceSpec = deviceSpec;
            return ((TSWebServiceSoap)(this)).DeleteTEFromDeviceAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteTEFromDevicePrioResponse TSWebServiceSoap.DeleteTEFromDevicePrio(DeleteTEFromDevicePrioRequest request) {
            return base.Channel.DeleteTEFromDevicePrio(request);
        }
        
        public TSResponse DeleteTEFromDevicePrio(AuthUserModel AuthUserModel, string deviceSpec, int priority) {
            DeleteTEFromDevicePrioRequest inValue = new DeleteTEFromDevicePrioRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.deviceSpec = deviceSpec;
            inValue.priority = priority;
            DeleteTEFromDevicePrioResponse retVal = ((TSWebServiceSoap)(this)).DeleteTEFromDevicePrio(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DeleteTEFromDevicePrioResponse> TSWebServiceSoap.DeleteTEFromDevicePrioAsync(DeleteTEFromDevicePrioRequest request) {
            return base.Channel.DeleteTEFromDevicePrioAsync(request);
        }
        
        public System.Threading.Tasks.Task<DeleteTEFromDevicePrioResponse> DeleteTEFromDevicePrioAsync(AuthUserModel AuthUserModel, string deviceSpec, int priority) {
            DeleteTEFromDevicePrioRequest inValue = new DeleteTEFromDevicePrioRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.deviceSpec = deviceSpec;
            inValue.priority = priority;
            return ((TSWebServiceSoap)(this)).DeleteTEFromDevicePrioAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSchedulerParaResponse TSWebServiceSoap.GetSchedulerPara(GetSchedulerParaRequest request) {
            return base.Channel.GetSchedulerPara(request);
        }
        
        public TSResponse GetSchedulerPara(AuthUserModel AuthUserModel) {
            GetSchedulerParaRequest inValue = new GetSchedulerParaRequest();
            inValue.AuthUserModel = AuthUserModel;
            GetSchedulerParaResponse retVal = ((TSWebServiceSoap)(this)).GetSchedulerPara(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetSchedulerParaResponse> TSWebServiceSoap.GetSchedulerParaAsync(GetSchedulerParaRequest request) {
            return base.Channel.GetSchedulerParaAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetSchedulerParaResponse> GetSchedulerParaAsync(AuthUserModel AuthUserModel) {
            GetSchedulerParaRequest inValue = new GetSchedulerParaRequest();
            inValue.AuthUserModel = AuthUserModel;
            return ((TSWebServiceSoap)(this)).GetSchedulerParaAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetSchedulerParaResponse TSWebServiceSoap.SetSchedulerPara(SetSchedulerParaRequest request) {
            return base.Channel.SetSchedulerPara(request);
        }
        
        public TSResponse SetSchedulerPara(AuthUserModel AuthUserModel, System.Data.DataSet schedulerJobs, TSSetDataModes setDataMode) {
            SetSchedulerParaRequest inValue = new SetSchedulerParaRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.schedulerJobs = schedulerJobs;
            inValue.setDataMode = setDataMode;
            SetSchedulerParaResponse retVal = ((TSWebServiceSoap)(this)).SetSchedulerPara(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetSchedulerParaResponse> TSWebServiceSoap.SetSchedulerParaAsync(SetSchedulerParaRequest request) {
            return base.Channel.SetSchedulerParaAsync(request);
        }
        
        public System.Threading.Tasks.Task<SetSchedulerParaResponse> SetSchedulerParaAsync(AuthUserModel AuthUserModel, System.Data.DataSet schedulerJobs, TSSetDataModes setDataMode) {
            SetSchedulerParaRequest inValue = new SetSchedulerParaRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.schedulerJobs = schedulerJobs;
            inValue.setDataMode = setDataMode;
            return ((TSWebServiceSoap)(this)).SetSchedulerParaAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetHardwareDefResponse TSWebServiceSoap.GetHardwareDef(GetHardwareDefRequest request) {
            return base.Channel.GetHardwareDef(request);
        }
        
        public TSResponse GetHardwareDef(AuthUserModel AuthUserModel) {
            GetHardwareDefRequest inValue = new GetHardwareDefRequest();
            inValue.AuthUserModel = AuthUserModel;
            GetHardwareDefResponse retVal = ((TSWebServiceSoap)(this)).GetHardwareDef(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetHardwareDefResponse> TSWebServiceSoap.GetHardwareDefAsync(GetHardwareDefRequest request) {
            return base.Channel.GetHardwareDefAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetHardwareDefResponse> GetHardwareDefAsync(AuthUserModel AuthUserModel) {
            GetHardwareDefRequest inValue = new GetHardwareDefRequest();
            inValue.AuthUserModel = AuthUserModel;
            return ((TSWebServiceSoap)(this)).GetHardwareDefAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetHardwareDefResponse TSWebServiceSoap.SetHardwareDef(SetHardwareDefRequest request) {
            return base.Channel.SetHardwareDef(request);
        }
        
        public TSResponse SetHardwareDef(AuthUserModel AuthUserModel, System.Data.DataSet newData, TSSetDataModes setDataMode) {
            SetHardwareDefRequest inValue = new SetHardwareDefRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.newData = newData;
            inValue.setDataMode = setDataMode;
            SetHardwareDefResponse retVal = ((TSWebServiceSoap)(this)).SetHardwareDef(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetHardwareDefResponse> TSWebServiceSoap.SetHardwareDefAsync(SetHardwareDefRequest request) {
            return base.Channel.SetHardwareDefAsync(request);
        }
        
        public System.Threading.Tasks.Task<SetHardwareDefResponse> SetHardwareDefAsync(AuthUserModel AuthUserModel, System.Data.DataSet newData, TSSetDataModes setDataMode) {
            SetHardwareDefRequest inValue = new SetHardwareDefRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.newData = newData;
            inValue.setDataMode = setDataMode;
            return ((TSWebServiceSoap)(this)).SetHardwareDefAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetHardwareDefToDeviceResponse TSWebServiceSoap.SetHardwareDefToDevice(SetHardwareDefToDeviceRequest request) {
            return base.Channel.SetHardwareDefToDevice(request);
        }
        
        public TSResponse SetHardwareDefToDevice(AuthUserModel AuthUserModel, int deviceID, int setHardWareDefToDeviceAction) {
            SetHardwareDefToDeviceRequest inValue = new SetHardwareDefToDeviceRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.deviceID = deviceID;
            inValue.setHardWareDefToDeviceAction = setHardWareDefToDeviceAction;
            SetHardwareDefToDeviceResponse retVal = ((TSWebServiceSoap)(this)).SetHardwareDefToDevice(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetHardwareDefToDeviceResponse> TSWebServiceSoap.SetHardwareDefToDeviceAsync(SetHardwareDefToDeviceRequest request) {
            return base.Channel.SetHardwareDefToDeviceAsync(request);
        }
        
        public System.Threading.Tasks.Task<SetHardwareDefToDeviceResponse> SetHardwareDefToDeviceAsync(AuthUserModel AuthUserModel, int deviceID, int setHardWareDefToDeviceAction) {
            SetHardwareDefToDeviceRequest inValue = new SetHardwareDefToDeviceRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.deviceID = deviceID;
            inValue.setHardWareDefToDeviceAction = setHardWareDefToDeviceAction;
            return ((TSWebServiceSoap)(this)).SetHardwareDefToDeviceAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetHardwareDefToDevicePrioResponse TSWebServiceSoap.SetHardwareDefToDevicePrio(SetHardwareDefToDevicePrioRequest request) {
            return base.Channel.SetHardwareDefToDevicePrio(request);
        }
        
        public TSResponse SetHardwareDefToDevicePrio(AuthUserModel AuthUserModel, int deviceID, int setHardWareDefToDeviceAction, int priority) {
            SetHardwareDefToDevicePrioRequest inValue = new SetHardwareDefToDevicePrioRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.deviceID = deviceID;
            inValue.setHardWareDefToDeviceAction = setHardWareDefToDeviceAction;
            inValue.priority = priority;
            SetHardwareDefToDevicePrioResponse retVal = ((TSWebServiceSoap)(this)).SetHardwareDefToDevicePrio(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetHardwareDefToDevicePrioResponse> TSWebServiceSoap.SetHardwareDefToDevicePrioAsync(SetHardwareDefToDevicePrioRequest request) {
            return base.Channel.SetHardwareDefToDevicePrioAsync(request);
        }
        
        public System.Threading.Tasks.Task<SetHardwareDefToDevicePrioResponse> SetHardwareDefToDevicePrioAsync(AuthUserModel AuthUserModel, int deviceID, int setHardWareDefToDeviceAction, int priority) {
            SetHardwareDefToDevicePrioRequest inValue = new SetHardwareDefToDevicePrioRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.deviceID = deviceID;
            inValue.setHardWareDefToDeviceAction = setHardWareDefToDeviceAction;
            inValue.priority = priority;
            return ((TSWebServiceSoap)(this)).SetHardwareDefToDevicePrioAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTSStateResponse TSWebServiceSoap.GetTSState(GetTSStateRequest request) {
            return base.Channel.GetTSState(request);
        }
        
        public TSResponse GetTSState(AuthUserModel AuthUserModel) {
            GetTSStateRequest inValue = new GetTSStateRequest();
            inValue.AuthUserModel = AuthUserModel;
            GetTSStateResponse retVal = ((TSWebServiceSoap)(this)).GetTSState(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetTSStateResponse> TSWebServiceSoap.GetTSStateAsync(GetTSStateRequest request) {
            return base.Channel.GetTSStateAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetTSStateResponse> GetTSStateAsync(AuthUserModel AuthUserModel) {
            GetTSStateRequest inValue = new GetTSStateRequest();
            inValue.AuthUserModel = AuthUserModel;
            return ((TSWebServiceSoap)(this)).GetTSStateAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetOpModeFromDeviceResponse TSWebServiceSoap.GetOpModeFromDevice(GetOpModeFromDeviceRequest request) {
            return base.Channel.GetOpModeFromDevice(request);
        }
        
        public TSResponse GetOpModeFromDevice(AuthUserModel AuthUserModel, int deviceID) {
            GetOpModeFromDeviceRequest inValue = new GetOpModeFromDeviceRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.deviceID = deviceID;
            GetOpModeFromDeviceResponse retVal = ((TSWebServiceSoap)(this)).GetOpModeFromDevice(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetOpModeFromDeviceResponse> TSWebServiceSoap.GetOpModeFromDeviceAsync(GetOpModeFromDeviceRequest request) {
            return base.Channel.GetOpModeFromDeviceAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetOpModeFromDeviceResponse> GetOpModeFromDeviceAsync(AuthUserModel AuthUserModel, int deviceID) {
            GetOpModeFromDeviceRequest inValue = new GetOpModeFromDeviceRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.deviceID = deviceID;
            return ((TSWebServiceSoap)(this)).GetOpModeFromDeviceAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetOpModeFromDevicePrioResponse TSWebServiceSoap.GetOpModeFromDevicePrio(GetOpModeFromDevicePrioRequest request) {
            return base.Channel.GetOpModeFromDevicePrio(request);
        }
        
        public TSResponse GetOpModeFromDevicePrio(AuthUserModel AuthUserModel, int deviceID, int priority) {
            GetOpModeFromDevicePrioRequest inValue = new GetOpModeFromDevicePrioRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.deviceID = deviceID;
            inValue.priority = priority;
            GetOpModeFromDevicePrioResponse retVal = ((TSWebServiceSoap)(this)).GetOpModeFromDevicePrio(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetOpModeFromDevicePrioResponse> TSWebServiceSoap.GetOpModeFromDevicePrioAsync(GetOpModeFromDevicePrioRequest request) {
            return base.Channel.GetOpModeFromDevicePrioAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetOpModeFromDevicePrioResponse> GetOpModeFromDevicePrioAsync(AuthUserModel AuthUserModel, int deviceID, int priority) {
            GetOpModeFromDevicePrioRequest inValue = new GetOpModeFromDevicePrioRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.deviceID = deviceID;
            inValue.priority = priority;
            return ((TSWebServiceSoap)(this)).GetOpModeFromDevicePrioAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSelectListDefResponse TSWebServiceSoap.GetSelectListDef(GetSelectListDefRequest request) {
            return base.Channel.GetSelectListDef(request);
        }
        
        public TSResponse GetSelectListDef(AuthUserModel AuthUserModel) {
            GetSelectListDefRequest inValue = new GetSelectListDefRequest();
            inValue.AuthUserModel = AuthUserModel;
            GetSelectListDefResponse retVal = ((TSWebServiceSoap)(this)).GetSelectListDef(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetSelectListDefResponse> TSWebServiceSoap.GetSelectListDefAsync(GetSelectListDefRequest request) {
            return base.Channel.GetSelectListDefAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetSelectListDefResponse> GetSelectListDefAsync(AuthUserModel AuthUserModel) {
            GetSelectListDefRequest inValue = new GetSelectListDefRequest();
            inValue.AuthUserModel = AuthUserModel;
            return ((TSWebServiceSoap)(this)).GetSelectListDefAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetSelectListDefResponse TSWebServiceSoap.SetSelectListDef(SetSelectListDefRequest request) {
            return base.Channel.SetSelectListDef(request);
        }
        
        public TSResponse SetSelectListDef(AuthUserModel AuthUserModel, System.Data.DataSet newData, TSSetDataModes setDataMode) {
            SetSelectListDefRequest inValue = new SetSelectListDefRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.newData = newData;
            inValue.setDataMode = setDataMode;
            SetSelectListDefResponse retVal = ((TSWebServiceSoap)(this)).SetSelectListDef(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetSelectListDefResponse> TSWebServiceSoap.SetSelectListDefAsync(SetSelectListDefRequest request) {
            return base.Channel.SetSelectListDefAsync(request);
        }
        
        public System.Threading.Tasks.Task<SetSelectListDefResponse> SetSelectListDefAsync(AuthUserModel AuthUserModel, System.Data.DataSet newData, TSSetDataModes setDataMode) {
            SetSelectListDefRequest inValue = new SetSelectListDefRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.newData = newData;
            inValue.setDataMode = setDataMode;
            return ((TSWebServiceSoap)(this)).SetSelectListDefAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCalendarDefResponse TSWebServiceSoap.GetCalendarDef(GetCalendarDefRequest request) {
            return base.Channel.GetCalendarDef(request);
        }
        
        public TSResponse GetCalendarDef(AuthUserModel AuthUserModel) {
            GetCalendarDefRequest inValue = new GetCalendarDefRequest();
            inValue.AuthUserModel = AuthUserModel;
            GetCalendarDefResponse retVal = ((TSWebServiceSoap)(this)).GetCalendarDef(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetCalendarDefResponse> TSWebServiceSoap.GetCalendarDefAsync(GetCalendarDefRequest request) {
            return base.Channel.GetCalendarDefAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetCalendarDefResponse> GetCalendarDefAsync(AuthUserModel AuthUserModel) {
            GetCalendarDefRequest inValue = new GetCalendarDefRequest();
            inValue.AuthUserModel = AuthUserModel;
            return ((TSWebServiceSoap)(this)).GetCalendarDefAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetCalendarDefResponse TSWebServiceSoap.SetCalendarDef(SetCalendarDefRequest request) {
            return base.Channel.SetCalendarDef(request);
        }
        
        public TSResponse SetCalendarDef(AuthUserModel AuthUserModel, System.Data.DataSet newData, TSSetDataModes setDataMode) {
            SetCalendarDefRequest inValue = new SetCalendarDefRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.newData = newData;
            inValue.setDataMode = setDataMode;
            SetCalendarDefResponse retVal = ((TSWebServiceSoap)(this)).SetCalendarDef(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetCalendarDefResponse> TSWebServiceSoap.SetCalendarDefAsync(SetCalendarDefRequest request) {
            return base.Channel.SetCalendarDefAsync(request);
        }
        
        public System.Threading.Tasks.Task<SetCalendarDefResponse> SetCalendarDefAsync(AuthUserModel AuthUserModel, System.Data.DataSet newData, TSSetDataModes setDataMode) {
            SetCalendarDefRequest inValue = new SetCalendarDefRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.newData = newData;
            inValue.setDataMode = setDataMode;
            return ((TSWebServiceSoap)(this)).SetCalendarDefAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTimeZoneDefResponse TSWebServiceSoap.GetTimeZoneDef(GetTimeZoneDefRequest request) {
            return base.Channel.GetTimeZoneDef(request);
        }
        
        public TSResponse GetTimeZoneDef(AuthUserModel AuthUserModel) {
            GetTimeZoneDefRequest inValue = new GetTimeZoneDefRequest();
            inValue.AuthUserModel = AuthUserModel;
            GetTimeZoneDefResponse retVal = ((TSWebServiceSoap)(this)).GetTimeZoneDef(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetTimeZoneDefResponse> TSWebServiceSoap.GetTimeZoneDefAsync(GetTimeZoneDefRequest request) {
            return base.Channel.GetTimeZoneDefAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetTimeZoneDefResponse> GetTimeZoneDefAsync(AuthUserModel AuthUserModel) {
            GetTimeZoneDefRequest inValue = new GetTimeZoneDefRequest();
            inValue.AuthUserModel = AuthUserModel;
            return ((TSWebServiceSoap)(this)).GetTimeZoneDefAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetTimeZoneDefResponse TSWebServiceSoap.SetTimeZoneDef(SetTimeZoneDefRequest request) {
            return base.Channel.SetTimeZoneDef(request);
        }
        
        public TSResponse SetTimeZoneDef(AuthUserModel AuthUserModel, System.Data.DataSet newData, TSSetDataModes setDataMode) {
            SetTimeZoneDefRequest inValue = new SetTimeZoneDefRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.newData = newData;
            inValue.setDataMode = setDataMode;
            SetTimeZoneDefResponse retVal = ((TSWebServiceSoap)(this)).SetTimeZoneDef(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetTimeZoneDefResponse> TSWebServiceSoap.SetTimeZoneDefAsync(SetTimeZoneDefRequest request) {
            return base.Channel.SetTimeZoneDefAsync(request);
        }
        
        public System.Threading.Tasks.Task<SetTimeZoneDefResponse> SetTimeZoneDefAsync(AuthUserModel AuthUserModel, System.Data.DataSet newData, TSSetDataModes setDataMode) {
            SetTimeZoneDefRequest inValue = new SetTimeZoneDefRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.newData = newData;
            inValue.setDataMode = setDataMode;
            return ((TSWebServiceSoap)(this)).SetTimeZoneDefAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAccessControlDefResponse TSWebServiceSoap.GetAccessControlDef(GetAccessControlDefRequest request) {
            return base.Channel.GetAccessControlDef(request);
        }
        
        public TSResponse GetAccessControlDef(AuthUserModel AuthUserModel) {
            GetAccessControlDefRequest inValue = new GetAccessControlDefRequest();
            inValue.AuthUserModel = AuthUserModel;
            GetAccessControlDefResponse retVal = ((TSWebServiceSoap)(this)).GetAccessControlDef(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAccessControlDefResponse> TSWebServiceSoap.GetAccessControlDefAsync(GetAccessControlDefRequest request) {
            return base.Channel.GetAccessControlDefAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetAccessControlDefResponse> GetAccessControlDefAsync(AuthUserModel AuthUserModel) {
            GetAccessControlDefRequest inValue = new GetAccessControlDefRequest();
            inValue.AuthUserModel = AuthUserModel;
            return ((TSWebServiceSoap)(this)).GetAccessControlDefAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetAccessControlDefResponse TSWebServiceSoap.SetAccessControlDef(SetAccessControlDefRequest request) {
            return base.Channel.SetAccessControlDef(request);
        }
        
        public TSResponse SetAccessControlDef(AuthUserModel AuthUserModel, System.Data.DataSet newData, TSSetDataModes setDataMode) {
            SetAccessControlDefRequest inValue = new SetAccessControlDefRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.newData = newData;
            inValue.setDataMode = setDataMode;
            SetAccessControlDefResponse retVal = ((TSWebServiceSoap)(this)).SetAccessControlDef(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetAccessControlDefResponse> TSWebServiceSoap.SetAccessControlDefAsync(SetAccessControlDefRequest request) {
            return base.Channel.SetAccessControlDefAsync(request);
        }
        
        public System.Threading.Tasks.Task<SetAccessControlDefResponse> SetAccessControlDefAsync(AuthUserModel AuthUserModel, System.Data.DataSet newData, TSSetDataModes setDataMode) {
            SetAccessControlDefRequest inValue = new SetAccessControlDefRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.newData = newData;
            inValue.setDataMode = setDataMode;
            return ((TSWebServiceSoap)(this)).SetAccessControlDefAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetJobsActivitiesResponse TSWebServiceSoap.GetJobsActivities(GetJobsActivitiesRequest request) {
            return base.Channel.GetJobsActivities(request);
        }
        
        public TSResponse GetJobsActivities(AuthUserModel AuthUserModel, long reqID) {
            GetJobsActivitiesRequest inValue = new GetJobsActivitiesRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.reqID = reqID;
            GetJobsActivitiesResponse retVal = ((TSWebServiceSoap)(this)).GetJobsActivities(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetJobsActivitiesResponse> TSWebServiceSoap.GetJobsActivitiesAsync(GetJobsActivitiesRequest request) {
            return base.Channel.GetJobsActivitiesAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetJobsActivitiesResponse> GetJobsActivitiesAsync(AuthUserModel AuthUserModel, long reqID) {
            GetJobsActivitiesRequest inValue = new GetJobsActivitiesRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.reqID = reqID;
            return ((TSWebServiceSoap)(this)).GetJobsActivitiesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSupportedTerminalModesResponse TSWebServiceSoap.GetSupportedTerminalModes(GetSupportedTerminalModesRequest request) {
            return base.Channel.GetSupportedTerminalModes(request);
        }
        
        public TSResponse GetSupportedTerminalModes(AuthUserModel AuthUserModel) {
            GetSupportedTerminalModesRequest inValue = new GetSupportedTerminalModesRequest();
            inValue.AuthUserModel = AuthUserModel;
            GetSupportedTerminalModesResponse retVal = ((TSWebServiceSoap)(this)).GetSupportedTerminalModes(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetSupportedTerminalModesResponse> TSWebServiceSoap.GetSupportedTerminalModesAsync(GetSupportedTerminalModesRequest request) {
            return base.Channel.GetSupportedTerminalModesAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetSupportedTerminalModesResponse> GetSupportedTerminalModesAsync(AuthUserModel AuthUserModel) {
            GetSupportedTerminalModesRequest inValue = new GetSupportedTerminalModesRequest();
            inValue.AuthUserModel = AuthUserModel;
            return ((TSWebServiceSoap)(this)).GetSupportedTerminalModesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetFieldDefsResponse TSWebServiceSoap.GetFieldDefs(GetFieldDefsRequest request) {
            return base.Channel.GetFieldDefs(request);
        }
        
        public FieldDefinition[] GetFieldDefs(AuthUserModel AuthUserModel, string tableName) {
            GetFieldDefsRequest inValue = new GetFieldDefsRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.tableName = tableName;
            GetFieldDefsResponse retVal = ((TSWebServiceSoap)(this)).GetFieldDefs(inValue);
            return retVal.GetFieldDefsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetFieldDefsResponse> TSWebServiceSoap.GetFieldDefsAsync(GetFieldDefsRequest request) {
            return base.Channel.GetFieldDefsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetFieldDefsResponse> GetFieldDefsAsync(AuthUserModel AuthUserModel, string tableName) {
            GetFieldDefsRequest inValue = new GetFieldDefsRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.tableName = tableName;
            return ((TSWebServiceSoap)(this)).GetFieldDefsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDatabaseVersionResponse TSWebServiceSoap.GetDatabaseVersion(GetDatabaseVersionRequest request) {
            return base.Channel.GetDatabaseVersion(request);
        }
        
        public TSResponse GetDatabaseVersion(AuthUserModel AuthUserModel) {
            GetDatabaseVersionRequest inValue = new GetDatabaseVersionRequest();
            inValue.AuthUserModel = AuthUserModel;
            GetDatabaseVersionResponse retVal = ((TSWebServiceSoap)(this)).GetDatabaseVersion(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetDatabaseVersionResponse> TSWebServiceSoap.GetDatabaseVersionAsync(GetDatabaseVersionRequest request) {
            return base.Channel.GetDatabaseVersionAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetDatabaseVersionResponse> GetDatabaseVersionAsync(AuthUserModel AuthUserModel) {
            GetDatabaseVersionRequest inValue = new GetDatabaseVersionRequest();
            inValue.AuthUserModel = AuthUserModel;
            return ((TSWebServiceSoap)(this)).GetDatabaseVersionAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetLogResponse TSWebServiceSoap.GetLog(GetLogRequest request) {
            return base.Channel.GetLog(request);
        }
        
        public TSResponse GetLog(AuthUserModel AuthUserModel, TSGetLogMode GetLogMode, long id, System.DateTime fromTime, System.DateTime toTime, string logCategories, string deviceIDs, string message, string method, string result, string thread, string details, long duration, long maxRowCount, string order) {
            GetLogRequest inValue = new GetLogRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.GetLogMode = GetLogMode;
            inValue.id = id;
            inValue.fromTime = fromTime;
            inValue.toTime = toTime;
            inValue.logCategories = logCategories;
            inValue.deviceIDs = deviceIDs;
            inValue.message = message;
            inValue.method = method;
            inValue.result = result;
            inValue.thread = thread;
            inValue.details = details;
            inValue.duration = duration;
            inValue.maxRowCount = maxRowCount;
            inValue.order = order;
            GetLogResponse retVal = ((TSWebServiceSoap)(this)).GetLog(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetLogResponse> TSWebServiceSoap.GetLogAsync(GetLogRequest request) {
            return base.Channel.GetLogAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetLogResponse> GetLogAsync(AuthUserModel AuthUserModel, TSGetLogMode GetLogMode, long id, System.DateTime fromTime, System.DateTime toTime, string logCategories, string deviceIDs, string message, string method, string result, string thread, string details, long duration, long maxRowCount, string order) {
            GetLogRequest inValue = new GetLogRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.GetLogMode = GetLogMode;
            inValue.id = id;
            inValue.fromTime = fromTime;
            inValue.toTime = toTime;
            inValue.logCategories = logCategories;
            inValue.deviceIDs = deviceIDs;
            inValue.message = message;
            inValue.method = method;
            inValue.result = result;
            inValue.thread = thread;
            inValue.details = details;
            inValue.duration = duration;
            inValue.maxRowCount = maxRowCount;
            inValue.order = order;
            return ((TSWebServiceSoap)(this)).GetLogAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTEProtResponse TSWebServiceSoap.GetTEProt(GetTEProtRequest request) {
            return base.Channel.GetTEProt(request);
        }
        
        public TSResponse GetTEProt(AuthUserModel AuthUserModel, TSGetLogMode GetLogMode, string wherePara, long maxRowCount) {
            GetTEProtRequest inValue = new GetTEProtRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.GetLogMode = GetLogMode;
            inValue.wherePara = wherePara;
            inValue.maxRowCount = maxRowCount;
            GetTEProtResponse retVal = ((TSWebServiceSoap)(this)).GetTEProt(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetTEProtResponse> TSWebServiceSoap.GetTEProtAsync(GetTEProtRequest request) {
            return base.Channel.GetTEProtAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetTEProtResponse> GetTEProtAsync(AuthUserModel AuthUserModel, TSGetLogMode GetLogMode, string wherePara, long maxRowCount) {
            GetTEProtRequest inValue = new GetTEProtRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.GetLogMode = GetLogMode;
            inValue.wherePara = wherePara;
            inValue.maxRowCount = maxRowCount;
            return ((TSWebServiceSoap)(this)).GetTEProtAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CheckDatabaseResponse TSWebServiceSoap.CheckDatabase(CheckDatabaseRequest request) {
            return base.Channel.CheckDatabase(request);
        }
        
        public TSResponse CheckDatabase(AuthUserModel AuthUserModel) {
            CheckDatabaseRequest inValue = new CheckDatabaseRequest();
            inValue.AuthUserModel = AuthUserModel;
            CheckDatabaseResponse retVal = ((TSWebServiceSoap)(this)).CheckDatabase(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CheckDatabaseResponse> TSWebServiceSoap.CheckDatabaseAsync(CheckDatabaseRequest request) {
            return base.Channel.CheckDatabaseAsync(request);
        }
        
        public System.Threading.Tasks.Task<CheckDatabaseResponse> CheckDatabaseAsync(AuthUserModel AuthUserModel) {
            CheckDatabaseRequest inValue = new CheckDatabaseRequest();
            inValue.AuthUserModel = AuthUserModel;
            return ((TSWebServiceSoap)(this)).CheckDatabaseAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CleanDatabaseResponse TSWebServiceSoap.CleanDatabase(CleanDatabaseRequest request) {
            return base.Channel.CleanDatabase(request);
        }
        
        public TSResponse CleanDatabase(AuthUserModel AuthUserModel) {
            CleanDatabaseRequest inValue = new CleanDatabaseRequest();
            inValue.AuthUserModel = AuthUserModel;
            CleanDatabaseResponse retVal = ((TSWebServiceSoap)(this)).CleanDatabase(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CleanDatabaseResponse> TSWebServiceSoap.CleanDatabaseAsync(CleanDatabaseRequest request) {
            return base.Channel.CleanDatabaseAsync(request);
        }
        
        public System.Threading.Tasks.Task<CleanDatabaseResponse> CleanDatabaseAsync(AuthUserModel AuthUserModel) {
            CleanDatabaseRequest inValue = new CleanDatabaseRequest();
            inValue.AuthUserModel = AuthUserModel;
            return ((TSWebServiceSoap)(this)).CleanDatabaseAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CleanLogTableResponse TSWebServiceSoap.CleanLogTable(CleanLogTableRequest request) {
            return base.Channel.CleanLogTable(request);
        }
        
        public TSResponse CleanLogTable(AuthUserModel AuthUserModel, int keepLogCount) {
            CleanLogTableRequest inValue = new CleanLogTableRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.keepLogCount = keepLogCount;
            CleanLogTableResponse retVal = ((TSWebServiceSoap)(this)).CleanLogTable(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CleanLogTableResponse> TSWebServiceSoap.CleanLogTableAsync(CleanLogTableRequest request) {
            return base.Channel.CleanLogTableAsync(request);
        }
        
        public System.Threading.Tasks.Task<CleanLogTableResponse> CleanLogTableAsync(AuthUserModel AuthUserModel, int keepLogCount) {
            CleanLogTableRequest inValue = new CleanLogTableRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.keepLogCount = keepLogCount;
            return ((TSWebServiceSoap)(this)).CleanLogTableAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CheckRequiredDataResponse TSWebServiceSoap.CheckRequiredData(CheckRequiredDataRequest request) {
            return base.Channel.CheckRequiredData(request);
        }
        
        public TSResponse CheckRequiredData(AuthUserModel AuthUserModel) {
            CheckRequiredDataRequest inValue = new CheckRequiredDataRequest();
            inValue.AuthUserModel = AuthUserModel;
            CheckRequiredDataResponse retVal = ((TSWebServiceSoap)(this)).CheckRequiredData(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CheckRequiredDataResponse> TSWebServiceSoap.CheckRequiredDataAsync(CheckRequiredDataRequest request) {
            return base.Channel.CheckRequiredDataAsync(request);
        }
        
        public System.Threading.Tasks.Task<CheckRequiredDataResponse> CheckRequiredDataAsync(AuthUserModel AuthUserModel) {
            CheckRequiredDataRequest inValue = new CheckRequiredDataRequest();
            inValue.AuthUserModel = AuthUserModel;
            return ((TSWebServiceSoap)(this)).CheckRequiredDataAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CheckDataResponse TSWebServiceSoap.CheckData(CheckDataRequest request) {
            return base.Channel.CheckData(request);
        }
        
        public TSResponse CheckData(AuthUserModel AuthUserModel) {
            CheckDataRequest inValue = new CheckDataRequest();
            inValue.AuthUserModel = AuthUserModel;
            CheckDataResponse retVal = ((TSWebServiceSoap)(this)).CheckData(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CheckDataResponse> TSWebServiceSoap.CheckDataAsync(CheckDataRequest request) {
            return base.Channel.CheckDataAsync(request);
        }
        
        public System.Threading.Tasks.Task<CheckDataResponse> CheckDataAsync(AuthUserModel AuthUserModel) {
            CheckDataRequest inValue = new CheckDataRequest();
            inValue.AuthUserModel = AuthUserModel;
            return ((TSWebServiceSoap)(this)).CheckDataAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MakeSetResponse TSWebServiceSoap.MakeSet(MakeSetRequest request) {
            return base.Channel.MakeSet(request);
        }
        
        public System.Data.DataSet MakeSet(AuthUserModel AuthUserModel, string tableName) {
            MakeSetRequest inValue = new MakeSetRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.tableName = tableName;
            MakeSetResponse retVal = ((TSWebServiceSoap)(this)).MakeSet(inValue);
            return retVal.MakeSetResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<MakeSetResponse> TSWebServiceSoap.MakeSetAsync(MakeSetRequest request) {
            return base.Channel.MakeSetAsync(request);
        }
        
        public System.Threading.Tasks.Task<MakeSetResponse> MakeSetAsync(AuthUserModel AuthUserModel, string tableName) {
            MakeSetRequest inValue = new MakeSetRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.tableName = tableName;
            return ((TSWebServiceSoap)(this)).MakeSetAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public_TSEnumsResponse TSWebServiceSoap.public_TSEnums(public_TSEnumsRequest request) {
            return base.Channel.public_TSEnums(request);
        }
        
        public int public_TSEnums(AuthUserModel AuthUserModel, TSDoorActions a, TSTerminalOperationModes b, TSSetHardwareDefToDeviceActions c, TSTerminalProtocols d, TSTerminalConnectionTypes e, TSSetIDCardToDeviceModes g, TSSetDataModes h, TSDeviceBaseTypes i, TSLogCategories j, TSResponseTypes k, TSAppReqStates l, TSAppReqCmds m, TSPriorities n, TEStorageStates o, TEventTypes p, TSSetHardwareDefToDeviceActions q, TSTGroupType r, TSDeviceCommands s, TSCardTypes v, TESubTypes w, TSDayTypes x, TSDoorOpenModes y, TSTimeUnit z, TSRtsMode aa, TSEventLogModes bb, TSProjectNumberMode cc, TSSchedulerJobs dd, TerminalBaseSnrInfo ee, TerminalCommunicationSnrInfo ff, TerminalReaderSnrInfo gg, TSTGroup hh) {
            public_TSEnumsRequest inValue = new public_TSEnumsRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.a = a;
            inValue.b = b;
            inValue.c = c;
            inValue.d = d;
            inValue.e = e;
            inValue.g = g;
            inValue.h = h;
            inValue.i = i;
            inValue.j = j;
            inValue.k = k;
            inValue.l = l;
            inValue.m = m;
            inValue.n = n;
            inValue.o = o;
            inValue.p = p;
            inValue.q = q;
            inValue.r = r;
            inValue.s = s;
            inValue.v = v;
            inValue.w = w;
            inValue.x = x;
            inValue.y = y;
            inValue.z = z;
            inValue.aa = aa;
            inValue.bb = bb;
            inValue.cc = cc;
            inValue.dd = dd;
            inValue.ee = ee;
            inValue.ff = ff;
            inValue.gg = gg;
            inValue.hh = hh;
            public_TSEnumsResponse retVal = ((TSWebServiceSoap)(this)).public_TSEnums(inValue);
            return retVal.public_TSEnumsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<public_TSEnumsResponse> TSWebServiceSoap.public_TSEnumsAsync(public_TSEnumsRequest request) {
            return base.Channel.public_TSEnumsAsync(request);
        }
        
        public System.Threading.Tasks.Task<public_TSEnumsResponse> public_TSEnumsAsync(AuthUserModel AuthUserModel, TSDoorActions a, TSTerminalOperationModes b, TSSetHardwareDefToDeviceActions c, TSTerminalProtocols d, TSTerminalConnectionTypes e, TSSetIDCardToDeviceModes g, TSSetDataModes h, TSDeviceBaseTypes i, TSLogCategories j, TSResponseTypes k, TSAppReqStates l, TSAppReqCmds m, TSPriorities n, TEStorageStates o, TEventTypes p, TSSetHardwareDefToDeviceActions q, TSTGroupType r, TSDeviceCommands s, TSCardTypes v, TESubTypes w, TSDayTypes x, TSDoorOpenModes y, TSTimeUnit z, TSRtsMode aa, TSEventLogModes bb, TSProjectNumberMode cc, TSSchedulerJobs dd, TerminalBaseSnrInfo ee, TerminalCommunicationSnrInfo ff, TerminalReaderSnrInfo gg, TSTGroup hh) {
            public_TSEnumsRequest inValue = new public_TSEnumsRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.a = a;
            inValue.b = b;
            inValue.c = c;
            inValue.d = d;
            inValue.e = e;
            inValue.g = g;
            inValue.h = h;
            inValue.i = i;
            inValue.j = j;
            inValue.k = k;
            inValue.l = l;
            inValue.m = m;
            inValue.n = n;
            inValue.o = o;
            inValue.p = p;
            inValue.q = q;
            inValue.r = r;
            inValue.s = s;
            inValue.v = v;
            inValue.w = w;
            inValue.x = x;
            inValue.y = y;
            inValue.z = z;
            inValue.aa = aa;
            inValue.bb = bb;
            inValue.cc = cc;
            inValue.dd = dd;
            inValue.ee = ee;
            inValue.ff = ff;
            inValue.gg = gg;
            inValue.hh = hh;
            return ((TSWebServiceSoap)(this)).public_TSEnumsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDeviceTypeInfoWithCultureResponse TSWebServiceSoap.GetDeviceTypeInfoWithCulture(GetDeviceTypeInfoWithCultureRequest request) {
            return base.Channel.GetDeviceTypeInfoWithCulture(request);
        }
        
        public TSDeviceTypeInfo GetDeviceTypeInfoWithCulture(AuthUserModel AuthUserModel, string device, string culture) {
            GetDeviceTypeInfoWithCultureRequest inValue = new GetDeviceTypeInfoWithCultureRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.device = device;
            inValue.culture = culture;
            GetDeviceTypeInfoWithCultureResponse retVal = ((TSWebServiceSoap)(this)).GetDeviceTypeInfoWithCulture(inValue);
            return retVal.GetDeviceTypeInfoWithCultureResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetDeviceTypeInfoWithCultureResponse> TSWebServiceSoap.GetDeviceTypeInfoWithCultureAsync(GetDeviceTypeInfoWithCultureRequest request) {
            return base.Channel.GetDeviceTypeInfoWithCultureAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetDeviceTypeInfoWithCultureResponse> GetDeviceTypeInfoWithCultureAsync(AuthUserModel AuthUserModel, string device, string culture) {
            GetDeviceTypeInfoWithCultureRequest inValue = new GetDeviceTypeInfoWithCultureRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.device = device;
            inValue.culture = culture;
            return ((TSWebServiceSoap)(this)).GetDeviceTypeInfoWithCultureAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDeviceTypeInfoResponse TSWebServiceSoap.GetDeviceTypeInfo(GetDeviceTypeInfoRequest request) {
            return base.Channel.GetDeviceTypeInfo(request);
        }
        
        public TSDeviceTypeInfo GetDeviceTypeInfo(AuthUserModel AuthUserModel, string device) {
            GetDeviceTypeInfoRequest inValue = new GetDeviceTypeInfoRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.device = device;
            GetDeviceTypeInfoResponse retVal = ((TSWebServiceSoap)(this)).GetDeviceTypeInfo(inValue);
            return retVal.GetDeviceTypeInfoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetDeviceTypeInfoResponse> TSWebServiceSoap.GetDeviceTypeInfoAsync(GetDeviceTypeInfoRequest request) {
            return base.Channel.GetDeviceTypeInfoAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetDeviceTypeInfoResponse> GetDeviceTypeInfoAsync(AuthUserModel AuthUserModel, string device) {
            GetDeviceTypeInfoRequest inValue = new GetDeviceTypeInfoRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.device = device;
            return ((TSWebServiceSoap)(this)).GetDeviceTypeInfoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSchedulderJobInfoResponse TSWebServiceSoap.GetSchedulderJobInfo(GetSchedulderJobInfoRequest request) {
            return base.Channel.GetSchedulderJobInfo(request);
        }
        
        public TSSchedulerJobsInfo GetSchedulderJobInfo(AuthUserModel AuthUserModel, string job) {
            GetSchedulderJobInfoRequest inValue = new GetSchedulderJobInfoRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.job = job;
            GetSchedulderJobInfoResponse retVal = ((TSWebServiceSoap)(this)).GetSchedulderJobInfo(inValue);
            return retVal.GetSchedulderJobInfoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetSchedulderJobInfoResponse> TSWebServiceSoap.GetSchedulderJobInfoAsync(GetSchedulderJobInfoRequest request) {
            return base.Channel.GetSchedulderJobInfoAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetSchedulderJobInfoResponse> GetSchedulderJobInfoAsync(AuthUserModel AuthUserModel, string job) {
            GetSchedulderJobInfoRequest inValue = new GetSchedulderJobInfoRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.job = job;
            return ((TSWebServiceSoap)(this)).GetSchedulderJobInfoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSchedulderJobInfoWithCultureResponse TSWebServiceSoap.GetSchedulderJobInfoWithCulture(GetSchedulderJobInfoWithCultureRequest request) {
            return base.Channel.GetSchedulderJobInfoWithCulture(request);
        }
        
        public TSSchedulerJobsInfo GetSchedulderJobInfoWithCulture(AuthUserModel AuthUserModel, string job, string culture) {
            GetSchedulderJobInfoWithCultureRequest inValue = new GetSchedulderJobInfoWithCultureRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.job = job;
            inValue.culture = culture;
            GetSchedulderJobInfoWithCultureResponse retVal = ((TSWebServiceSoap)(this)).GetSchedulderJobInfoWithCulture(inValue);
            return retVal.GetSchedulderJobInfoWithCultureResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetSchedulderJobInfoWithCultureResponse> TSWebServiceSoap.GetSchedulderJobInfoWithCultureAsync(GetSchedulderJobInfoWithCultureRequest request) {
            return base.Channel.GetSchedulderJobInfoWithCultureAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetSchedulderJobInfoWithCultureResponse> GetSchedulderJobInfoWithCultureAsync(AuthUserModel AuthUserModel, string job, string culture) {
            GetSchedulderJobInfoWithCultureRequest inValue = new GetSchedulderJobInfoWithCultureRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.job = job;
            inValue.culture = culture;
            return ((TSWebServiceSoap)(this)).GetSchedulderJobInfoWithCultureAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RunAppReqResponse TSWebServiceSoap.RunAppReq(RunAppReqRequest request) {
            return base.Channel.RunAppReq(request);
        }
        
        public TSResponse RunAppReq(AuthUserModel AuthUserModel, TSAppReqCmds appReqCmd, string appReqPara) {
            RunAppReqRequest inValue = new RunAppReqRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.appReqCmd = appReqCmd;
            inValue.appReqPara = appReqPara;
            RunAppReqResponse retVal = ((TSWebServiceSoap)(this)).RunAppReq(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RunAppReqResponse> TSWebServiceSoap.RunAppReqAsync(RunAppReqRequest request) {
            return base.Channel.RunAppReqAsync(request);
        }
        
        public System.Threading.Tasks.Task<RunAppReqResponse> RunAppReqAsync(AuthUserModel AuthUserModel, TSAppReqCmds appReqCmd, string appReqPara) {
            RunAppReqRequest inValue = new RunAppReqRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.appReqCmd = appReqCmd;
            inValue.appReqPara = appReqPara;
            return ((TSWebServiceSoap)(this)).RunAppReqAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ImportFileByDeviceIDResponse TSWebServiceSoap.ImportFileByDeviceID(ImportFileByDeviceIDRequest request) {
            return base.Channel.ImportFileByDeviceID(request);
        }
        
        public TSResponse ImportFileByDeviceID(AuthUserModel AuthUserModel, int DeviceID, TSFile[] inFiles) {
            ImportFileByDeviceIDRequest inValue = new ImportFileByDeviceIDRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.DeviceID = DeviceID;
            inValue.inFiles = inFiles;
            ImportFileByDeviceIDResponse retVal = ((TSWebServiceSoap)(this)).ImportFileByDeviceID(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ImportFileByDeviceIDResponse> TSWebServiceSoap.ImportFileByDeviceIDAsync(ImportFileByDeviceIDRequest request) {
            return base.Channel.ImportFileByDeviceIDAsync(request);
        }
        
        public System.Threading.Tasks.Task<ImportFileByDeviceIDResponse> ImportFileByDeviceIDAsync(AuthUserModel AuthUserModel, int DeviceID, TSFile[] inFiles) {
            ImportFileByDeviceIDRequest inValue = new ImportFileByDeviceIDRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.DeviceID = DeviceID;
            inValue.inFiles = inFiles;
            return ((TSWebServiceSoap)(this)).ImportFileByDeviceIDAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ImportFileBySerialResponse TSWebServiceSoap.ImportFileBySerial(ImportFileBySerialRequest request) {
            return base.Channel.ImportFileBySerial(request);
        }
        
        public TSResponse ImportFileBySerial(AuthUserModel AuthUserModel, string serialNo, TSFile[] inFiles) {
            ImportFileBySerialRequest inValue = new ImportFileBySerialRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.serialNo = serialNo;
            inValue.inFiles = inFiles;
            ImportFileBySerialResponse retVal = ((TSWebServiceSoap)(this)).ImportFileBySerial(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ImportFileBySerialResponse> TSWebServiceSoap.ImportFileBySerialAsync(ImportFileBySerialRequest request) {
            return base.Channel.ImportFileBySerialAsync(request);
        }
        
        public System.Threading.Tasks.Task<ImportFileBySerialResponse> ImportFileBySerialAsync(AuthUserModel AuthUserModel, string serialNo, TSFile[] inFiles) {
            ImportFileBySerialRequest inValue = new ImportFileBySerialRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.serialNo = serialNo;
            inValue.inFiles = inFiles;
            return ((TSWebServiceSoap)(this)).ImportFileBySerialAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncDataBySerialResponse TSWebServiceSoap.SyncDataBySerial(SyncDataBySerialRequest request) {
            return base.Channel.SyncDataBySerial(request);
        }
        
        public TSResponse SyncDataBySerial(AuthUserModel AuthUserModel, string serialNo, int cmds, TSFile[] inFiles) {
            SyncDataBySerialRequest inValue = new SyncDataBySerialRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.serialNo = serialNo;
            inValue.cmds = cmds;
            inValue.inFiles = inFiles;
            SyncDataBySerialResponse retVal = ((TSWebServiceSoap)(this)).SyncDataBySerial(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SyncDataBySerialResponse> TSWebServiceSoap.SyncDataBySerialAsync(SyncDataBySerialRequest request) {
            return base.Channel.SyncDataBySerialAsync(request);
        }
        
        public System.Threading.Tasks.Task<SyncDataBySerialResponse> SyncDataBySerialAsync(AuthUserModel AuthUserModel, string serialNo, int cmds, TSFile[] inFiles) {
            SyncDataBySerialRequest inValue = new SyncDataBySerialRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.serialNo = serialNo;
            inValue.cmds = cmds;
            inValue.inFiles = inFiles;
            return ((TSWebServiceSoap)(this)).SyncDataBySerialAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncDataByDeviceIDResponse TSWebServiceSoap.SyncDataByDeviceID(SyncDataByDeviceIDRequest request) {
            return base.Channel.SyncDataByDeviceID(request);
        }
        
        public TSResponse SyncDataByDeviceID(AuthUserModel AuthUserModel, int DeviceID, int cmds, TSFile[] inFiles) {
            SyncDataByDeviceIDRequest inValue = new SyncDataByDeviceIDRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.DeviceID = DeviceID;
            inValue.cmds = cmds;
            inValue.inFiles = inFiles;
            SyncDataByDeviceIDResponse retVal = ((TSWebServiceSoap)(this)).SyncDataByDeviceID(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SyncDataByDeviceIDResponse> TSWebServiceSoap.SyncDataByDeviceIDAsync(SyncDataByDeviceIDRequest request) {
            return base.Channel.SyncDataByDeviceIDAsync(request);
        }
        
        public System.Threading.Tasks.Task<SyncDataByDeviceIDResponse> SyncDataByDeviceIDAsync(AuthUserModel AuthUserModel, int DeviceID, int cmds, TSFile[] inFiles) {
            SyncDataByDeviceIDRequest inValue = new SyncDataByDeviceIDRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.DeviceID = DeviceID;
            inValue.cmds = cmds;
            inValue.inFiles = inFiles;
            return ((TSWebServiceSoap)(this)).SyncDataByDeviceIDAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LockGetEncryptedIDCardWithExpirationResponse TSWebServiceSoap.LockGetEncryptedIDCardWithExpiration(LockGetEncryptedIDCardWithExpirationRequest request) {
            return base.Channel.LockGetEncryptedIDCardWithExpiration(request);
        }
        
        public TSResponse LockGetEncryptedIDCardWithExpiration(AuthUserModel AuthUserModel, string UId, System.DateTime expirationDate) {
            LockGetEncryptedIDCardWithExpirationRequest inValue = new LockGetEncryptedIDCardWithExpirationRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.UId = UId;
            inValue.expirationDate = expirationDate;
            LockGetEncryptedIDCardWithExpirationResponse retVal = ((TSWebServiceSoap)(this)).LockGetEncryptedIDCardWithExpiration(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LockGetEncryptedIDCardWithExpirationResponse> TSWebServiceSoap.LockGetEncryptedIDCardWithExpirationAsync(LockGetEncryptedIDCardWithExpirationRequest request) {
            return base.Channel.LockGetEncryptedIDCardWithExpirationAsync(request);
        }
        
        public System.Threading.Tasks.Task<LockGetEncryptedIDCardWithExpirationResponse> LockGetEncryptedIDCardWithExpirationAsync(AuthUserModel AuthUserModel, string UId, System.DateTime expirationDate) {
            LockGetEncryptedIDCardWithExpirationRequest inValue = new LockGetEncryptedIDCardWithExpirationRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.UId = UId;
            inValue.expirationDate = expirationDate;
            return ((TSWebServiceSoap)(this)).LockGetEncryptedIDCardWithExpirationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LockGetEncryptedIDCardResponse TSWebServiceSoap.LockGetEncryptedIDCard(LockGetEncryptedIDCardRequest request) {
            return base.Channel.LockGetEncryptedIDCard(request);
        }
        
        public TSResponse LockGetEncryptedIDCard(AuthUserModel AuthUserModel, string UId) {
            LockGetEncryptedIDCardRequest inValue = new LockGetEncryptedIDCardRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.UId = UId;
            LockGetEncryptedIDCardResponse retVal = ((TSWebServiceSoap)(this)).LockGetEncryptedIDCard(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LockGetEncryptedIDCardResponse> TSWebServiceSoap.LockGetEncryptedIDCardAsync(LockGetEncryptedIDCardRequest request) {
            return base.Channel.LockGetEncryptedIDCardAsync(request);
        }
        
        public System.Threading.Tasks.Task<LockGetEncryptedIDCardResponse> LockGetEncryptedIDCardAsync(AuthUserModel AuthUserModel, string UId) {
            LockGetEncryptedIDCardRequest inValue = new LockGetEncryptedIDCardRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.UId = UId;
            return ((TSWebServiceSoap)(this)).LockGetEncryptedIDCardAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LockGetDecryptedIDCardResponse TSWebServiceSoap.LockGetDecryptedIDCard(LockGetDecryptedIDCardRequest request) {
            return base.Channel.LockGetDecryptedIDCard(request);
        }
        
        public TSResponse LockGetDecryptedIDCard(AuthUserModel AuthUserModel, string UId, string encrypted) {
            LockGetDecryptedIDCardRequest inValue = new LockGetDecryptedIDCardRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.UId = UId;
            inValue.encrypted = encrypted;
            LockGetDecryptedIDCardResponse retVal = ((TSWebServiceSoap)(this)).LockGetDecryptedIDCard(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LockGetDecryptedIDCardResponse> TSWebServiceSoap.LockGetDecryptedIDCardAsync(LockGetDecryptedIDCardRequest request) {
            return base.Channel.LockGetDecryptedIDCardAsync(request);
        }
        
        public System.Threading.Tasks.Task<LockGetDecryptedIDCardResponse> LockGetDecryptedIDCardAsync(AuthUserModel AuthUserModel, string UId, string encrypted) {
            LockGetDecryptedIDCardRequest inValue = new LockGetDecryptedIDCardRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.UId = UId;
            inValue.encrypted = encrypted;
            return ((TSWebServiceSoap)(this)).LockGetDecryptedIDCardAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LockGetEncryptedTransportCardResponse TSWebServiceSoap.LockGetEncryptedTransportCard(LockGetEncryptedTransportCardRequest request) {
            return base.Channel.LockGetEncryptedTransportCard(request);
        }
        
        public TSResponse LockGetEncryptedTransportCard(AuthUserModel AuthUserModel, string UId, ushort lockSystemID, string areaZones, TSLockTransportDataModes lockTransportDataMode) {
            LockGetEncryptedTransportCardRequest inValue = new LockGetEncryptedTransportCardRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.UId = UId;
            inValue.lockSystemID = lockSystemID;
            inValue.areaZones = areaZones;
            inValue.lockTransportDataMode = lockTransportDataMode;
            LockGetEncryptedTransportCardResponse retVal = ((TSWebServiceSoap)(this)).LockGetEncryptedTransportCard(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LockGetEncryptedTransportCardResponse> TSWebServiceSoap.LockGetEncryptedTransportCardAsync(LockGetEncryptedTransportCardRequest request) {
            return base.Channel.LockGetEncryptedTransportCardAsync(request);
        }
        
        public System.Threading.Tasks.Task<LockGetEncryptedTransportCardResponse> LockGetEncryptedTransportCardAsync(AuthUserModel AuthUserModel, string UId, ushort lockSystemID, string areaZones, TSLockTransportDataModes lockTransportDataMode) {
            LockGetEncryptedTransportCardRequest inValue = new LockGetEncryptedTransportCardRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.UId = UId;
            inValue.lockSystemID = lockSystemID;
            inValue.areaZones = areaZones;
            inValue.lockTransportDataMode = lockTransportDataMode;
            return ((TSWebServiceSoap)(this)).LockGetEncryptedTransportCardAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LockGetDataTransportResponse TSWebServiceSoap.LockGetDataTransport(LockGetDataTransportRequest request) {
            return base.Channel.LockGetDataTransport(request);
        }
        
        public TSResponse LockGetDataTransport(AuthUserModel AuthUserModel, ushort lockSystemID, string areaZones, TSLockTransportDataModes lockTransportDataMode) {
            LockGetDataTransportRequest inValue = new LockGetDataTransportRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.lockSystemID = lockSystemID;
            inValue.areaZones = areaZones;
            inValue.lockTransportDataMode = lockTransportDataMode;
            LockGetDataTransportResponse retVal = ((TSWebServiceSoap)(this)).LockGetDataTransport(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LockGetDataTransportResponse> TSWebServiceSoap.LockGetDataTransportAsync(LockGetDataTransportRequest request) {
            return base.Channel.LockGetDataTransportAsync(request);
        }
        
        public System.Threading.Tasks.Task<LockGetDataTransportResponse> LockGetDataTransportAsync(AuthUserModel AuthUserModel, ushort lockSystemID, string areaZones, TSLockTransportDataModes lockTransportDataMode) {
            LockGetDataTransportRequest inValue = new LockGetDataTransportRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.lockSystemID = lockSystemID;
            inValue.areaZones = areaZones;
            inValue.lockTransportDataMode = lockTransportDataMode;
            return ((TSWebServiceSoap)(this)).LockGetDataTransportAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LockGetDecryptedTransportCardResponse TSWebServiceSoap.LockGetDecryptedTransportCard(LockGetDecryptedTransportCardRequest request) {
            return base.Channel.LockGetDecryptedTransportCard(request);
        }
        
        public TSResponse LockGetDecryptedTransportCard(AuthUserModel AuthUserModel, string UId, string encrypted) {
            LockGetDecryptedTransportCardRequest inValue = new LockGetDecryptedTransportCardRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.UId = UId;
            inValue.encrypted = encrypted;
            LockGetDecryptedTransportCardResponse retVal = ((TSWebServiceSoap)(this)).LockGetDecryptedTransportCard(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LockGetDecryptedTransportCardResponse> TSWebServiceSoap.LockGetDecryptedTransportCardAsync(LockGetDecryptedTransportCardRequest request) {
            return base.Channel.LockGetDecryptedTransportCardAsync(request);
        }
        
        public System.Threading.Tasks.Task<LockGetDecryptedTransportCardResponse> LockGetDecryptedTransportCardAsync(AuthUserModel AuthUserModel, string UId, string encrypted) {
            LockGetDecryptedTransportCardRequest inValue = new LockGetDecryptedTransportCardRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.UId = UId;
            inValue.encrypted = encrypted;
            return ((TSWebServiceSoap)(this)).LockGetDecryptedTransportCardAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LockGetTransportCardDataTypeResponse TSWebServiceSoap.LockGetTransportCardDataType(LockGetTransportCardDataTypeRequest request) {
            return base.Channel.LockGetTransportCardDataType(request);
        }
        
        public TSResponse LockGetTransportCardDataType(AuthUserModel AuthUserModel, string UId, string encrypted) {
            LockGetTransportCardDataTypeRequest inValue = new LockGetTransportCardDataTypeRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.UId = UId;
            inValue.encrypted = encrypted;
            LockGetTransportCardDataTypeResponse retVal = ((TSWebServiceSoap)(this)).LockGetTransportCardDataType(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LockGetTransportCardDataTypeResponse> TSWebServiceSoap.LockGetTransportCardDataTypeAsync(LockGetTransportCardDataTypeRequest request) {
            return base.Channel.LockGetTransportCardDataTypeAsync(request);
        }
        
        public System.Threading.Tasks.Task<LockGetTransportCardDataTypeResponse> LockGetTransportCardDataTypeAsync(AuthUserModel AuthUserModel, string UId, string encrypted) {
            LockGetTransportCardDataTypeRequest inValue = new LockGetTransportCardDataTypeRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.UId = UId;
            inValue.encrypted = encrypted;
            return ((TSWebServiceSoap)(this)).LockGetTransportCardDataTypeAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LockGetEncryptedConfigCardResponse TSWebServiceSoap.LockGetEncryptedConfigCard(LockGetEncryptedConfigCardRequest request) {
            return base.Channel.LockGetEncryptedConfigCard(request);
        }
        
        public TSResponse LockGetEncryptedConfigCard(AuthUserModel AuthUserModel, string UId, ushort lockSystemID, string areaZones, System.Data.DataSet setTime, TSLockConfigDataModes lockConfigDataMode) {
            LockGetEncryptedConfigCardRequest inValue = new LockGetEncryptedConfigCardRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.UId = UId;
            inValue.lockSystemID = lockSystemID;
            inValue.areaZones = areaZones;
            inValue.setTime = setTime;
            inValue.lockConfigDataMode = lockConfigDataMode;
            LockGetEncryptedConfigCardResponse retVal = ((TSWebServiceSoap)(this)).LockGetEncryptedConfigCard(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LockGetEncryptedConfigCardResponse> TSWebServiceSoap.LockGetEncryptedConfigCardAsync(LockGetEncryptedConfigCardRequest request) {
            return base.Channel.LockGetEncryptedConfigCardAsync(request);
        }
        
        public System.Threading.Tasks.Task<LockGetEncryptedConfigCardResponse> LockGetEncryptedConfigCardAsync(AuthUserModel AuthUserModel, string UId, ushort lockSystemID, string areaZones, System.Data.DataSet setTime, TSLockConfigDataModes lockConfigDataMode) {
            LockGetEncryptedConfigCardRequest inValue = new LockGetEncryptedConfigCardRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.UId = UId;
            inValue.lockSystemID = lockSystemID;
            inValue.areaZones = areaZones;
            inValue.setTime = setTime;
            inValue.lockConfigDataMode = lockConfigDataMode;
            return ((TSWebServiceSoap)(this)).LockGetEncryptedConfigCardAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LockGetDecryptedConfigCardResponse TSWebServiceSoap.LockGetDecryptedConfigCard(LockGetDecryptedConfigCardRequest request) {
            return base.Channel.LockGetDecryptedConfigCard(request);
        }
        
        public TSResponse LockGetDecryptedConfigCard(AuthUserModel AuthUserModel, string UId, string encrypted) {
            LockGetDecryptedConfigCardRequest inValue = new LockGetDecryptedConfigCardRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.UId = UId;
            inValue.encrypted = encrypted;
            LockGetDecryptedConfigCardResponse retVal = ((TSWebServiceSoap)(this)).LockGetDecryptedConfigCard(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LockGetDecryptedConfigCardResponse> TSWebServiceSoap.LockGetDecryptedConfigCardAsync(LockGetDecryptedConfigCardRequest request) {
            return base.Channel.LockGetDecryptedConfigCardAsync(request);
        }
        
        public System.Threading.Tasks.Task<LockGetDecryptedConfigCardResponse> LockGetDecryptedConfigCardAsync(AuthUserModel AuthUserModel, string UId, string encrypted) {
            LockGetDecryptedConfigCardRequest inValue = new LockGetDecryptedConfigCardRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.UId = UId;
            inValue.encrypted = encrypted;
            return ((TSWebServiceSoap)(this)).LockGetDecryptedConfigCardAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LockGetDataConfigResponse TSWebServiceSoap.LockGetDataConfig(LockGetDataConfigRequest request) {
            return base.Channel.LockGetDataConfig(request);
        }
        
        public TSResponse LockGetDataConfig(AuthUserModel AuthUserModel, ushort lockSystemID, string areaZones, System.Data.DataSet setTime, TSLockConfigDataModes lockConfigDataMode) {
            LockGetDataConfigRequest inValue = new LockGetDataConfigRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.lockSystemID = lockSystemID;
            inValue.areaZones = areaZones;
            inValue.setTime = setTime;
            inValue.lockConfigDataMode = lockConfigDataMode;
            LockGetDataConfigResponse retVal = ((TSWebServiceSoap)(this)).LockGetDataConfig(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LockGetDataConfigResponse> TSWebServiceSoap.LockGetDataConfigAsync(LockGetDataConfigRequest request) {
            return base.Channel.LockGetDataConfigAsync(request);
        }
        
        public System.Threading.Tasks.Task<LockGetDataConfigResponse> LockGetDataConfigAsync(AuthUserModel AuthUserModel, ushort lockSystemID, string areaZones, System.Data.DataSet setTime, TSLockConfigDataModes lockConfigDataMode) {
            LockGetDataConfigRequest inValue = new LockGetDataConfigRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.lockSystemID = lockSystemID;
            inValue.areaZones = areaZones;
            inValue.setTime = setTime;
            inValue.lockConfigDataMode = lockConfigDataMode;
            return ((TSWebServiceSoap)(this)).LockGetDataConfigAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LockGetEmptyStateCardResponse TSWebServiceSoap.LockGetEmptyStateCard(LockGetEmptyStateCardRequest request) {
            return base.Channel.LockGetEmptyStateCard(request);
        }
        
        public TSResponse LockGetEmptyStateCard(AuthUserModel AuthUserModel, string UId, ushort lockSystemID) {
            LockGetEmptyStateCardRequest inValue = new LockGetEmptyStateCardRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.UId = UId;
            inValue.lockSystemID = lockSystemID;
            LockGetEmptyStateCardResponse retVal = ((TSWebServiceSoap)(this)).LockGetEmptyStateCard(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LockGetEmptyStateCardResponse> TSWebServiceSoap.LockGetEmptyStateCardAsync(LockGetEmptyStateCardRequest request) {
            return base.Channel.LockGetEmptyStateCardAsync(request);
        }
        
        public System.Threading.Tasks.Task<LockGetEmptyStateCardResponse> LockGetEmptyStateCardAsync(AuthUserModel AuthUserModel, string UId, ushort lockSystemID) {
            LockGetEmptyStateCardRequest inValue = new LockGetEmptyStateCardRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.UId = UId;
            inValue.lockSystemID = lockSystemID;
            return ((TSWebServiceSoap)(this)).LockGetEmptyStateCardAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LockGetDecryptedStateCardResponse TSWebServiceSoap.LockGetDecryptedStateCard(LockGetDecryptedStateCardRequest request) {
            return base.Channel.LockGetDecryptedStateCard(request);
        }
        
        public TSResponse LockGetDecryptedStateCard(AuthUserModel AuthUserModel, string UId, string encrypted) {
            LockGetDecryptedStateCardRequest inValue = new LockGetDecryptedStateCardRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.UId = UId;
            inValue.encrypted = encrypted;
            LockGetDecryptedStateCardResponse retVal = ((TSWebServiceSoap)(this)).LockGetDecryptedStateCard(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LockGetDecryptedStateCardResponse> TSWebServiceSoap.LockGetDecryptedStateCardAsync(LockGetDecryptedStateCardRequest request) {
            return base.Channel.LockGetDecryptedStateCardAsync(request);
        }
        
        public System.Threading.Tasks.Task<LockGetDecryptedStateCardResponse> LockGetDecryptedStateCardAsync(AuthUserModel AuthUserModel, string UId, string encrypted) {
            LockGetDecryptedStateCardRequest inValue = new LockGetDecryptedStateCardRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.UId = UId;
            inValue.encrypted = encrypted;
            return ((TSWebServiceSoap)(this)).LockGetDecryptedStateCardAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LockGetDecryptedProjectConfigResponse TSWebServiceSoap.LockGetDecryptedProjectConfig(LockGetDecryptedProjectConfigRequest request) {
            return base.Channel.LockGetDecryptedProjectConfig(request);
        }
        
        public TSResponse LockGetDecryptedProjectConfig(AuthUserModel AuthUserModel) {
            LockGetDecryptedProjectConfigRequest inValue = new LockGetDecryptedProjectConfigRequest();
            inValue.AuthUserModel = AuthUserModel;
            LockGetDecryptedProjectConfigResponse retVal = ((TSWebServiceSoap)(this)).LockGetDecryptedProjectConfig(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LockGetDecryptedProjectConfigResponse> TSWebServiceSoap.LockGetDecryptedProjectConfigAsync(LockGetDecryptedProjectConfigRequest request) {
            return base.Channel.LockGetDecryptedProjectConfigAsync(request);
        }
        
        public System.Threading.Tasks.Task<LockGetDecryptedProjectConfigResponse> LockGetDecryptedProjectConfigAsync(AuthUserModel AuthUserModel) {
            LockGetDecryptedProjectConfigRequest inValue = new LockGetDecryptedProjectConfigRequest();
            inValue.AuthUserModel = AuthUserModel;
            return ((TSWebServiceSoap)(this)).LockGetDecryptedProjectConfigAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDescriptionListResponse TSWebServiceSoap.GetDescriptionList(GetDescriptionListRequest request) {
            return base.Channel.GetDescriptionList(request);
        }
        
        public TSResponse GetDescriptionList(AuthUserModel AuthUserModel, string SQL) {
            GetDescriptionListRequest inValue = new GetDescriptionListRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.SQL = SQL;
            GetDescriptionListResponse retVal = ((TSWebServiceSoap)(this)).GetDescriptionList(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetDescriptionListResponse> TSWebServiceSoap.GetDescriptionListAsync(GetDescriptionListRequest request) {
            return base.Channel.GetDescriptionListAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetDescriptionListResponse> GetDescriptionListAsync(AuthUserModel AuthUserModel, string SQL) {
            GetDescriptionListRequest inValue = new GetDescriptionListRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.SQL = SQL;
            return ((TSWebServiceSoap)(this)).GetDescriptionListAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTSSelectListsResponse TSWebServiceSoap.GetTSSelectLists(GetTSSelectListsRequest request) {
            return base.Channel.GetTSSelectLists(request);
        }
        
        public TSResponse GetTSSelectLists(AuthUserModel AuthUserModel, int deviceID) {
            GetTSSelectListsRequest inValue = new GetTSSelectListsRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.deviceID = deviceID;
            GetTSSelectListsResponse retVal = ((TSWebServiceSoap)(this)).GetTSSelectLists(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetTSSelectListsResponse> TSWebServiceSoap.GetTSSelectListsAsync(GetTSSelectListsRequest request) {
            return base.Channel.GetTSSelectListsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetTSSelectListsResponse> GetTSSelectListsAsync(AuthUserModel AuthUserModel, int deviceID) {
            GetTSSelectListsRequest inValue = new GetTSSelectListsRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.deviceID = deviceID;
            return ((TSWebServiceSoap)(this)).GetTSSelectListsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RunSchedulerJobResponse TSWebServiceSoap.RunSchedulerJob(RunSchedulerJobRequest request) {
            return base.Channel.RunSchedulerJob(request);
        }
        
        public TSResponse RunSchedulerJob(AuthUserModel AuthUserModel, long schedulerJobId) {
            RunSchedulerJobRequest inValue = new RunSchedulerJobRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.schedulerJobId = schedulerJobId;
            RunSchedulerJobResponse retVal = ((TSWebServiceSoap)(this)).RunSchedulerJob(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RunSchedulerJobResponse> TSWebServiceSoap.RunSchedulerJobAsync(RunSchedulerJobRequest request) {
            return base.Channel.RunSchedulerJobAsync(request);
        }
        
        public System.Threading.Tasks.Task<RunSchedulerJobResponse> RunSchedulerJobAsync(AuthUserModel AuthUserModel, long schedulerJobId) {
            RunSchedulerJobRequest inValue = new RunSchedulerJobRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.schedulerJobId = schedulerJobId;
            return ((TSWebServiceSoap)(this)).RunSchedulerJobAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DORDALIXGetBerechtigungsProfilResponse TSWebServiceSoap.DORDALIXGetBerechtigungsProfil(DORDALIXGetBerechtigungsProfilRequest request) {
            return base.Channel.DORDALIXGetBerechtigungsProfil(request);
        }
        
        public TSResponse DORDALIXGetBerechtigungsProfil(AuthUserModel AuthUserModel, int deviceID, string schemaVersion) {
            DORDALIXGetBerechtigungsProfilRequest inValue = new DORDALIXGetBerechtigungsProfilRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.deviceID = deviceID;
            inValue.schemaVersion = schemaVersion;
            DORDALIXGetBerechtigungsProfilResponse retVal = ((TSWebServiceSoap)(this)).DORDALIXGetBerechtigungsProfil(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DORDALIXGetBerechtigungsProfilResponse> TSWebServiceSoap.DORDALIXGetBerechtigungsProfilAsync(DORDALIXGetBerechtigungsProfilRequest request) {
            return base.Channel.DORDALIXGetBerechtigungsProfilAsync(request);
        }
        
        public System.Threading.Tasks.Task<DORDALIXGetBerechtigungsProfilResponse> DORDALIXGetBerechtigungsProfilAsync(AuthUserModel AuthUserModel, int deviceID, string schemaVersion) {
            DORDALIXGetBerechtigungsProfilRequest inValue = new DORDALIXGetBerechtigungsProfilRequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.deviceID = deviceID;
            inValue.schemaVersion = schemaVersion;
            return ((TSWebServiceSoap)(this)).DORDALIXGetBerechtigungsProfilAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TSImport_ImportTEResponse TSWebServiceSoap.TSImport_ImportTE(TSImport_ImportTERequest request) {
            return base.Channel.TSImport_ImportTE(request);
        }
        
        public TSResponse TSImport_ImportTE(AuthUserModel AuthUserModel, System.Data.DataSet newData) {
            TSImport_ImportTERequest inValue = new TSImport_ImportTERequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.newData = newData;
            TSImport_ImportTEResponse retVal = ((TSWebServiceSoap)(this)).TSImport_ImportTE(inValue);
            return retVal.tsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TSImport_ImportTEResponse> TSWebServiceSoap.TSImport_ImportTEAsync(TSImport_ImportTERequest request) {
            return base.Channel.TSImport_ImportTEAsync(request);
        }
        
        public System.Threading.Tasks.Task<TSImport_ImportTEResponse> TSImport_ImportTEAsync(AuthUserModel AuthUserModel, System.Data.DataSet newData) {
            TSImport_ImportTERequest inValue = new TSImport_ImportTERequest();
            inValue.AuthUserModel = AuthUserModel;
            inValue.newData = newData;
            return ((TSWebServiceSoap)(this)).TSImport_ImportTEAsync(inValue);
        }
    }
}
