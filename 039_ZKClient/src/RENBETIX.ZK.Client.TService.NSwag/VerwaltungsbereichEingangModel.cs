namespace ZK.Service.TService.NSwag
{
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.16.1.0 (NJsonSchema v10.7.2.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class VerwaltungsbereichEingangModel : DefaultModel 
    {
        [Newtonsoft.Json.JsonProperty("RefIdVerwaltungsbereich", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdVerwaltungsbereich { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefNameVerwaltungsbereich", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameVerwaltungsbereich { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefIdEingang", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? RefIdEingang { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefNameEingang", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameEingang { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefIdEinganggruppe", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? RefIdEinganggruppe { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefNameEinganggruppe", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameEinganggruppe { get; set; }
    
        [Newtonsoft.Json.JsonProperty("SortierIndex", Required = Newtonsoft.Json.Required.Always)]
        public int SortierIndex { get; set; }
    
    }
    
}
