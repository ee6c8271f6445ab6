namespace ZK.Service.TService.NSwag
{
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.16.1.0 (NJsonSchema v10.7.2.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class PersonZKZutrittberechtigungModel 
    {
        [Newtonsoft.Json.JsonProperty("Person", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public PersonZKModel Person { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefIdPersonZutrittsprofil", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdPersonZutrittsprofil { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefIdZutrittsprofil", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdZutrittsprofil { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefNameZutrittsprofil", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameZutrittsprofil { get; set; }
    
        [Newtonsoft.Json.JsonProperty("BerechtigungGueltigVon", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime? BerechtigungGueltigVon { get; set; }
    
        [Newtonsoft.Json.JsonProperty("BerechtigungGueltigBis", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime? BerechtigungGueltigBis { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Zeitzone", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ZeitzoneModel Zeitzone { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Eingang", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public EingangModel Eingang { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Einganggruppe", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public EinganggruppeModel Einganggruppe { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefIdMandant", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdMandant { get; set; }
    
    }
    
}
