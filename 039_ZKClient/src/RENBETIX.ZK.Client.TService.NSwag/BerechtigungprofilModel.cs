namespace ZK.Service.TService.NSwag
{
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.16.1.0 (NJsonSchema v10.7.2.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class BerechtigungprofilModel 
    {
        [Newtonsoft.Json.JsonProperty("Created", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime Created { get; set; }
    
        /// <summary>Binaries</summary>
        [Newtonsoft.Json.JsonProperty("Data", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Data { get; set; }
    
        [Newtonsoft.Json.JsonProperty("IsSignedData", Required = Newtonsoft.Json.Required.Always)]
        public bool IsSignedData { get; set; }
    
    }
    
}
