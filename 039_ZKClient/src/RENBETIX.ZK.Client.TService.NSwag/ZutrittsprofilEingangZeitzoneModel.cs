namespace ZK.Service.TService.NSwag
{
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.16.1.0 (NJsonSchema v10.7.2.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class ZutrittsprofilEingangZeitzoneModel : DefaultModel 
    {
        [Newtonsoft.Json.JsonProperty("RefIdZutrittsprofil", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdZutrittsprofil { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefIdZeitzone", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdZeitzone { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefNameZeitzone", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameZeitzone { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefIdEingang", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? RefIdEingang { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefNameEingang", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameEingang { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefIdEinganggruppe", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? RefIdEinganggruppe { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefNameEinganggruppe", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameEinganggruppe { get; set; }
    }
    
}
