namespace TS.Management.Lib.TSWebserviceReference {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://TServiceV0.org/", ConfigurationName="TSWebserviceReference.TSWebServiceSoap")]
    public interface TSWebServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetAppReqState", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        GetAppReqStateResponse GetAppReqState(GetAppReqStateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetAppReqState", ReplyAction="*")]
        System.Threading.Tasks.Task<GetAppReqStateResponse> GetAppReqStateAsync(GetAppReqStateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetIDCards", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        GetIDCardsResponse GetIDCards(GetIDCardsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetIDCards", ReplyAction="*")]
        System.Threading.Tasks.Task<GetIDCardsResponse> GetIDCardsAsync(GetIDCardsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/SetIDCards", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        SetIDCardsResponse SetIDCards(SetIDCardsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/SetIDCards", ReplyAction="*")]
        System.Threading.Tasks.Task<SetIDCardsResponse> SetIDCardsAsync(SetIDCardsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/SetIDCardsToDevice", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        SetIDCardsToDeviceResponse SetIDCardsToDevice(SetIDCardsToDeviceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/SetIDCardsToDevice", ReplyAction="*")]
        System.Threading.Tasks.Task<SetIDCardsToDeviceResponse> SetIDCardsToDeviceAsync(SetIDCardsToDeviceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/SetIDCardsToDevicePrio", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        SetIDCardsToDevicePrioResponse SetIDCardsToDevicePrio(SetIDCardsToDevicePrioRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/SetIDCardsToDevicePrio", ReplyAction="*")]
        System.Threading.Tasks.Task<SetIDCardsToDevicePrioResponse> SetIDCardsToDevicePrioAsync(SetIDCardsToDevicePrioRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetDeviceState", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        GetDeviceStateResponse GetDeviceState(GetDeviceStateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetDeviceState", ReplyAction="*")]
        System.Threading.Tasks.Task<GetDeviceStateResponse> GetDeviceStateAsync(GetDeviceStateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetTE", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        GetTEResponse GetTE(GetTERequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetTE", ReplyAction="*")]
        System.Threading.Tasks.Task<GetTEResponse> GetTEAsync(GetTERequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetTEWithState", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        GetTEWithStateResponse GetTEWithState(GetTEWithStateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetTEWithState", ReplyAction="*")]
        System.Threading.Tasks.Task<GetTEWithStateResponse> GetTEWithStateAsync(GetTEWithStateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetTESinceThatTime", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        GetTESinceThatTimeResponse GetTESinceThatTime(GetTESinceThatTimeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetTESinceThatTime", ReplyAction="*")]
        System.Threading.Tasks.Task<GetTESinceThatTimeResponse> GetTESinceThatTimeAsync(GetTESinceThatTimeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/ParseTE", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        ParseTEResponse ParseTE(ParseTERequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/ParseTE", ReplyAction="*")]
        System.Threading.Tasks.Task<ParseTEResponse> ParseTEAsync(ParseTERequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/RestoreTE", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        RestoreTEResponse RestoreTE(RestoreTERequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/RestoreTE", ReplyAction="*")]
        System.Threading.Tasks.Task<RestoreTEResponse> RestoreTEAsync(RestoreTERequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/DeleteTE", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        DeleteTEResponse DeleteTE(DeleteTERequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/DeleteTE", ReplyAction="*")]
        System.Threading.Tasks.Task<DeleteTEResponse> DeleteTEAsync(DeleteTERequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/RecallTE", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        RecallTEResponse RecallTE(RecallTERequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/RecallTE", ReplyAction="*")]
        System.Threading.Tasks.Task<RecallTEResponse> RecallTEAsync(RecallTERequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetTEFromDevice", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        GetTEFromDeviceResponse GetTEFromDevice(GetTEFromDeviceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetTEFromDevice", ReplyAction="*")]
        System.Threading.Tasks.Task<GetTEFromDeviceResponse> GetTEFromDeviceAsync(GetTEFromDeviceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetTEFromDevicePrio", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        GetTEFromDevicePrioResponse GetTEFromDevicePrio(GetTEFromDevicePrioRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetTEFromDevicePrio", ReplyAction="*")]
        System.Threading.Tasks.Task<GetTEFromDevicePrioResponse> GetTEFromDevicePrioAsync(GetTEFromDevicePrioRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/DeleteTEFromDevice", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        DeleteTEFromDeviceResponse DeleteTEFromDevice(DeleteTEFromDeviceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/DeleteTEFromDevice", ReplyAction="*")]
        System.Threading.Tasks.Task<DeleteTEFromDeviceResponse> DeleteTEFromDeviceAsync(DeleteTEFromDeviceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/DeleteTEFromDevicePrio", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        DeleteTEFromDevicePrioResponse DeleteTEFromDevicePrio(DeleteTEFromDevicePrioRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/DeleteTEFromDevicePrio", ReplyAction="*")]
        System.Threading.Tasks.Task<DeleteTEFromDevicePrioResponse> DeleteTEFromDevicePrioAsync(DeleteTEFromDevicePrioRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetSchedulerPara", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        GetSchedulerParaResponse GetSchedulerPara(GetSchedulerParaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetSchedulerPara", ReplyAction="*")]
        System.Threading.Tasks.Task<GetSchedulerParaResponse> GetSchedulerParaAsync(GetSchedulerParaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/SetSchedulerPara", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        SetSchedulerParaResponse SetSchedulerPara(SetSchedulerParaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/SetSchedulerPara", ReplyAction="*")]
        System.Threading.Tasks.Task<SetSchedulerParaResponse> SetSchedulerParaAsync(SetSchedulerParaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetHardwareDef", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        GetHardwareDefResponse GetHardwareDef(GetHardwareDefRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetHardwareDef", ReplyAction="*")]
        System.Threading.Tasks.Task<GetHardwareDefResponse> GetHardwareDefAsync(GetHardwareDefRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/SetHardwareDef", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        SetHardwareDefResponse SetHardwareDef(SetHardwareDefRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/SetHardwareDef", ReplyAction="*")]
        System.Threading.Tasks.Task<SetHardwareDefResponse> SetHardwareDefAsync(SetHardwareDefRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/SetHardwareDefToDevice", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        SetHardwareDefToDeviceResponse SetHardwareDefToDevice(SetHardwareDefToDeviceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/SetHardwareDefToDevice", ReplyAction="*")]
        System.Threading.Tasks.Task<SetHardwareDefToDeviceResponse> SetHardwareDefToDeviceAsync(SetHardwareDefToDeviceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/SetHardwareDefToDevicePrio", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        SetHardwareDefToDevicePrioResponse SetHardwareDefToDevicePrio(SetHardwareDefToDevicePrioRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/SetHardwareDefToDevicePrio", ReplyAction="*")]
        System.Threading.Tasks.Task<SetHardwareDefToDevicePrioResponse> SetHardwareDefToDevicePrioAsync(SetHardwareDefToDevicePrioRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetTSState", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        GetTSStateResponse GetTSState(GetTSStateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetTSState", ReplyAction="*")]
        System.Threading.Tasks.Task<GetTSStateResponse> GetTSStateAsync(GetTSStateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetOpModeFromDevice", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        GetOpModeFromDeviceResponse GetOpModeFromDevice(GetOpModeFromDeviceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetOpModeFromDevice", ReplyAction="*")]
        System.Threading.Tasks.Task<GetOpModeFromDeviceResponse> GetOpModeFromDeviceAsync(GetOpModeFromDeviceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetOpModeFromDevicePrio", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        GetOpModeFromDevicePrioResponse GetOpModeFromDevicePrio(GetOpModeFromDevicePrioRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetOpModeFromDevicePrio", ReplyAction="*")]
        System.Threading.Tasks.Task<GetOpModeFromDevicePrioResponse> GetOpModeFromDevicePrioAsync(GetOpModeFromDevicePrioRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetSelectListDef", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        GetSelectListDefResponse GetSelectListDef(GetSelectListDefRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetSelectListDef", ReplyAction="*")]
        System.Threading.Tasks.Task<GetSelectListDefResponse> GetSelectListDefAsync(GetSelectListDefRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/SetSelectListDef", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        SetSelectListDefResponse SetSelectListDef(SetSelectListDefRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/SetSelectListDef", ReplyAction="*")]
        System.Threading.Tasks.Task<SetSelectListDefResponse> SetSelectListDefAsync(SetSelectListDefRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetCalendarDef", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        GetCalendarDefResponse GetCalendarDef(GetCalendarDefRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetCalendarDef", ReplyAction="*")]
        System.Threading.Tasks.Task<GetCalendarDefResponse> GetCalendarDefAsync(GetCalendarDefRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/SetCalendarDef", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        SetCalendarDefResponse SetCalendarDef(SetCalendarDefRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/SetCalendarDef", ReplyAction="*")]
        System.Threading.Tasks.Task<SetCalendarDefResponse> SetCalendarDefAsync(SetCalendarDefRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetTimeZoneDef", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        GetTimeZoneDefResponse GetTimeZoneDef(GetTimeZoneDefRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetTimeZoneDef", ReplyAction="*")]
        System.Threading.Tasks.Task<GetTimeZoneDefResponse> GetTimeZoneDefAsync(GetTimeZoneDefRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/SetTimeZoneDef", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        SetTimeZoneDefResponse SetTimeZoneDef(SetTimeZoneDefRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/SetTimeZoneDef", ReplyAction="*")]
        System.Threading.Tasks.Task<SetTimeZoneDefResponse> SetTimeZoneDefAsync(SetTimeZoneDefRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetAccessControlDef", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        GetAccessControlDefResponse GetAccessControlDef(GetAccessControlDefRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetAccessControlDef", ReplyAction="*")]
        System.Threading.Tasks.Task<GetAccessControlDefResponse> GetAccessControlDefAsync(GetAccessControlDefRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/SetAccessControlDef", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        SetAccessControlDefResponse SetAccessControlDef(SetAccessControlDefRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/SetAccessControlDef", ReplyAction="*")]
        System.Threading.Tasks.Task<SetAccessControlDefResponse> SetAccessControlDefAsync(SetAccessControlDefRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetJobsActivities", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        GetJobsActivitiesResponse GetJobsActivities(GetJobsActivitiesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetJobsActivities", ReplyAction="*")]
        System.Threading.Tasks.Task<GetJobsActivitiesResponse> GetJobsActivitiesAsync(GetJobsActivitiesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetSupportedTerminalModes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        GetSupportedTerminalModesResponse GetSupportedTerminalModes(GetSupportedTerminalModesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetSupportedTerminalModes", ReplyAction="*")]
        System.Threading.Tasks.Task<GetSupportedTerminalModesResponse> GetSupportedTerminalModesAsync(GetSupportedTerminalModesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetFieldDefs", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        GetFieldDefsResponse GetFieldDefs(GetFieldDefsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetFieldDefs", ReplyAction="*")]
        System.Threading.Tasks.Task<GetFieldDefsResponse> GetFieldDefsAsync(GetFieldDefsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetDatabaseVersion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        GetDatabaseVersionResponse GetDatabaseVersion(GetDatabaseVersionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetDatabaseVersion", ReplyAction="*")]
        System.Threading.Tasks.Task<GetDatabaseVersionResponse> GetDatabaseVersionAsync(GetDatabaseVersionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetLog", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        GetLogResponse GetLog(GetLogRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetLog", ReplyAction="*")]
        System.Threading.Tasks.Task<GetLogResponse> GetLogAsync(GetLogRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetTEProt", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        GetTEProtResponse GetTEProt(GetTEProtRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetTEProt", ReplyAction="*")]
        System.Threading.Tasks.Task<GetTEProtResponse> GetTEProtAsync(GetTEProtRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/CheckDatabase", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        CheckDatabaseResponse CheckDatabase(CheckDatabaseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/CheckDatabase", ReplyAction="*")]
        System.Threading.Tasks.Task<CheckDatabaseResponse> CheckDatabaseAsync(CheckDatabaseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/CleanDatabase", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        CleanDatabaseResponse CleanDatabase(CleanDatabaseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/CleanDatabase", ReplyAction="*")]
        System.Threading.Tasks.Task<CleanDatabaseResponse> CleanDatabaseAsync(CleanDatabaseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/CleanLogTable", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        CleanLogTableResponse CleanLogTable(CleanLogTableRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/CleanLogTable", ReplyAction="*")]
        System.Threading.Tasks.Task<CleanLogTableResponse> CleanLogTableAsync(CleanLogTableRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/CheckRequiredData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        CheckRequiredDataResponse CheckRequiredData(CheckRequiredDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/CheckRequiredData", ReplyAction="*")]
        System.Threading.Tasks.Task<CheckRequiredDataResponse> CheckRequiredDataAsync(CheckRequiredDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/CheckData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        CheckDataResponse CheckData(CheckDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/CheckData", ReplyAction="*")]
        System.Threading.Tasks.Task<CheckDataResponse> CheckDataAsync(CheckDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/MakeSet", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        MakeSetResponse MakeSet(MakeSetRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/MakeSet", ReplyAction="*")]
        System.Threading.Tasks.Task<MakeSetResponse> MakeSetAsync(MakeSetRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/public_TSEnums", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        public_TSEnumsResponse public_TSEnums(public_TSEnumsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/public_TSEnums", ReplyAction="*")]
        System.Threading.Tasks.Task<public_TSEnumsResponse> public_TSEnumsAsync(public_TSEnumsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetDeviceTypeInfoWithCulture", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        GetDeviceTypeInfoWithCultureResponse GetDeviceTypeInfoWithCulture(GetDeviceTypeInfoWithCultureRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetDeviceTypeInfoWithCulture", ReplyAction="*")]
        System.Threading.Tasks.Task<GetDeviceTypeInfoWithCultureResponse> GetDeviceTypeInfoWithCultureAsync(GetDeviceTypeInfoWithCultureRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetDeviceTypeInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        GetDeviceTypeInfoResponse GetDeviceTypeInfo(GetDeviceTypeInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetDeviceTypeInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<GetDeviceTypeInfoResponse> GetDeviceTypeInfoAsync(GetDeviceTypeInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetSchedulderJobInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        GetSchedulderJobInfoResponse GetSchedulderJobInfo(GetSchedulderJobInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetSchedulderJobInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<GetSchedulderJobInfoResponse> GetSchedulderJobInfoAsync(GetSchedulderJobInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetSchedulderJobInfoWithCulture", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        GetSchedulderJobInfoWithCultureResponse GetSchedulderJobInfoWithCulture(GetSchedulderJobInfoWithCultureRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetSchedulderJobInfoWithCulture", ReplyAction="*")]
        System.Threading.Tasks.Task<GetSchedulderJobInfoWithCultureResponse> GetSchedulderJobInfoWithCultureAsync(GetSchedulderJobInfoWithCultureRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/RunAppReq", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        RunAppReqResponse RunAppReq(RunAppReqRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/RunAppReq", ReplyAction="*")]
        System.Threading.Tasks.Task<RunAppReqResponse> RunAppReqAsync(RunAppReqRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/ImportFileByDeviceID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        ImportFileByDeviceIDResponse ImportFileByDeviceID(ImportFileByDeviceIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/ImportFileByDeviceID", ReplyAction="*")]
        System.Threading.Tasks.Task<ImportFileByDeviceIDResponse> ImportFileByDeviceIDAsync(ImportFileByDeviceIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/ImportFileBySerial", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        ImportFileBySerialResponse ImportFileBySerial(ImportFileBySerialRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/ImportFileBySerial", ReplyAction="*")]
        System.Threading.Tasks.Task<ImportFileBySerialResponse> ImportFileBySerialAsync(ImportFileBySerialRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/SyncDataBySerial", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        SyncDataBySerialResponse SyncDataBySerial(SyncDataBySerialRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/SyncDataBySerial", ReplyAction="*")]
        System.Threading.Tasks.Task<SyncDataBySerialResponse> SyncDataBySerialAsync(SyncDataBySerialRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/SyncDataByDeviceID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        SyncDataByDeviceIDResponse SyncDataByDeviceID(SyncDataByDeviceIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/SyncDataByDeviceID", ReplyAction="*")]
        System.Threading.Tasks.Task<SyncDataByDeviceIDResponse> SyncDataByDeviceIDAsync(SyncDataByDeviceIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/LockGetEncryptedIDCardWithExpiration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        LockGetEncryptedIDCardWithExpirationResponse LockGetEncryptedIDCardWithExpiration(LockGetEncryptedIDCardWithExpirationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/LockGetEncryptedIDCardWithExpiration", ReplyAction="*")]
        System.Threading.Tasks.Task<LockGetEncryptedIDCardWithExpirationResponse> LockGetEncryptedIDCardWithExpirationAsync(LockGetEncryptedIDCardWithExpirationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/LockGetEncryptedIDCard", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        LockGetEncryptedIDCardResponse LockGetEncryptedIDCard(LockGetEncryptedIDCardRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/LockGetEncryptedIDCard", ReplyAction="*")]
        System.Threading.Tasks.Task<LockGetEncryptedIDCardResponse> LockGetEncryptedIDCardAsync(LockGetEncryptedIDCardRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/LockGetDecryptedIDCard", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        LockGetDecryptedIDCardResponse LockGetDecryptedIDCard(LockGetDecryptedIDCardRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/LockGetDecryptedIDCard", ReplyAction="*")]
        System.Threading.Tasks.Task<LockGetDecryptedIDCardResponse> LockGetDecryptedIDCardAsync(LockGetDecryptedIDCardRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/LockGetEncryptedTransportCard", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        LockGetEncryptedTransportCardResponse LockGetEncryptedTransportCard(LockGetEncryptedTransportCardRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/LockGetEncryptedTransportCard", ReplyAction="*")]
        System.Threading.Tasks.Task<LockGetEncryptedTransportCardResponse> LockGetEncryptedTransportCardAsync(LockGetEncryptedTransportCardRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/LockGetDataTransport", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        LockGetDataTransportResponse LockGetDataTransport(LockGetDataTransportRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/LockGetDataTransport", ReplyAction="*")]
        System.Threading.Tasks.Task<LockGetDataTransportResponse> LockGetDataTransportAsync(LockGetDataTransportRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/LockGetDecryptedTransportCard", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        LockGetDecryptedTransportCardResponse LockGetDecryptedTransportCard(LockGetDecryptedTransportCardRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/LockGetDecryptedTransportCard", ReplyAction="*")]
        System.Threading.Tasks.Task<LockGetDecryptedTransportCardResponse> LockGetDecryptedTransportCardAsync(LockGetDecryptedTransportCardRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/LockGetTransportCardDataType", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        LockGetTransportCardDataTypeResponse LockGetTransportCardDataType(LockGetTransportCardDataTypeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/LockGetTransportCardDataType", ReplyAction="*")]
        System.Threading.Tasks.Task<LockGetTransportCardDataTypeResponse> LockGetTransportCardDataTypeAsync(LockGetTransportCardDataTypeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/LockGetEncryptedConfigCard", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        LockGetEncryptedConfigCardResponse LockGetEncryptedConfigCard(LockGetEncryptedConfigCardRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/LockGetEncryptedConfigCard", ReplyAction="*")]
        System.Threading.Tasks.Task<LockGetEncryptedConfigCardResponse> LockGetEncryptedConfigCardAsync(LockGetEncryptedConfigCardRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/LockGetDecryptedConfigCard", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        LockGetDecryptedConfigCardResponse LockGetDecryptedConfigCard(LockGetDecryptedConfigCardRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/LockGetDecryptedConfigCard", ReplyAction="*")]
        System.Threading.Tasks.Task<LockGetDecryptedConfigCardResponse> LockGetDecryptedConfigCardAsync(LockGetDecryptedConfigCardRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/LockGetDataConfig", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        LockGetDataConfigResponse LockGetDataConfig(LockGetDataConfigRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/LockGetDataConfig", ReplyAction="*")]
        System.Threading.Tasks.Task<LockGetDataConfigResponse> LockGetDataConfigAsync(LockGetDataConfigRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/LockGetEmptyStateCard", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        LockGetEmptyStateCardResponse LockGetEmptyStateCard(LockGetEmptyStateCardRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/LockGetEmptyStateCard", ReplyAction="*")]
        System.Threading.Tasks.Task<LockGetEmptyStateCardResponse> LockGetEmptyStateCardAsync(LockGetEmptyStateCardRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/LockGetDecryptedStateCard", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        LockGetDecryptedStateCardResponse LockGetDecryptedStateCard(LockGetDecryptedStateCardRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/LockGetDecryptedStateCard", ReplyAction="*")]
        System.Threading.Tasks.Task<LockGetDecryptedStateCardResponse> LockGetDecryptedStateCardAsync(LockGetDecryptedStateCardRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/LockGetDecryptedProjectConfig", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        LockGetDecryptedProjectConfigResponse LockGetDecryptedProjectConfig(LockGetDecryptedProjectConfigRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/LockGetDecryptedProjectConfig", ReplyAction="*")]
        System.Threading.Tasks.Task<LockGetDecryptedProjectConfigResponse> LockGetDecryptedProjectConfigAsync(LockGetDecryptedProjectConfigRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetDescriptionList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        GetDescriptionListResponse GetDescriptionList(GetDescriptionListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetDescriptionList", ReplyAction="*")]
        System.Threading.Tasks.Task<GetDescriptionListResponse> GetDescriptionListAsync(GetDescriptionListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetTSSelectLists", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        GetTSSelectListsResponse GetTSSelectLists(GetTSSelectListsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/GetTSSelectLists", ReplyAction="*")]
        System.Threading.Tasks.Task<GetTSSelectListsResponse> GetTSSelectListsAsync(GetTSSelectListsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/RunSchedulerJob", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        RunSchedulerJobResponse RunSchedulerJob(RunSchedulerJobRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/RunSchedulerJob", ReplyAction="*")]
        System.Threading.Tasks.Task<RunSchedulerJobResponse> RunSchedulerJobAsync(RunSchedulerJobRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/DORDALIXGetBerechtigungsProfil", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        DORDALIXGetBerechtigungsProfilResponse DORDALIXGetBerechtigungsProfil(DORDALIXGetBerechtigungsProfilRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/DORDALIXGetBerechtigungsProfil", ReplyAction="*")]
        System.Threading.Tasks.Task<DORDALIXGetBerechtigungsProfilResponse> DORDALIXGetBerechtigungsProfilAsync(DORDALIXGetBerechtigungsProfilRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/TSImport_ImportTE", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSSchedulerFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSFieldInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TSObjectTypeInfo))]
        TSImport_ImportTEResponse TSImport_ImportTE(TSImport_ImportTERequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://TServiceV0.org/TSImport_ImportTE", ReplyAction="*")]
        System.Threading.Tasks.Task<TSImport_ImportTEResponse> TSImport_ImportTEAsync(TSImport_ImportTERequest request);
    }
}
