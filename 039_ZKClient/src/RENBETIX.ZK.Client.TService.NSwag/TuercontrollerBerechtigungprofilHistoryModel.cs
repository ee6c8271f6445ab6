namespace ZK.Service.TService.NSwag
{
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.16.1.0 (NJsonSchema v10.7.2.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class TuercontrollerBerechtigungprofilHistoryModel 
    {
        [Newtonsoft.Json.JsonProperty("RefIdTuercontroller", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdTuercontroller { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefIdDataStore", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdDataStore { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Sended", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime Sended { get; set; }
    
        [Newtonsoft.Json.JsonProperty("DataHubUrl", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DataHubUrl { get; set; }
    
    }
    
}
