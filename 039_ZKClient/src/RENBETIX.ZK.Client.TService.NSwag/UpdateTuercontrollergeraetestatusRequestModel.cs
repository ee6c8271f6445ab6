namespace ZK.Service.TService.NSwag
{
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.16.1.0 (NJsonSchema v10.7.2.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class UpdateTuercontrollergeraetestatusRequestModel 
    {
        [Newtonsoft.Json.JsonProperty("RefIdTuercontroller", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdTuercontroller { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Host", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Host { get; set; }
    
        [Newtonsoft.Json.JsonProperty("LastConnection", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime LastConnection { get; set; }
    
    }
    
}
