namespace ZENVELIX.Service.NSwag
{
    using System = global::System;
#pragma warning disable 1591
#pragma warning restore 1591
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class BereitschaftsmodellModel : DefaultModel
    {

        [Newtonsoft.Json.JsonProperty("Name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name { get; set; }

        [Newtonsoft.Json.JsonProperty("Symbol", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Symbol { get; set; }

        [Newtonsoft.Json.JsonProperty("IsBeantragbar", Required = Newtonsoft.Json.Required.Always)]
        public bool IsBeantragbar { get; set; }

        [Newtonsoft.Json.JsonProperty("OrderKey", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? OrderKey { get; set; }

        [Newtonsoft.Json.JsonProperty("RefIdBereitschaftstageKonto", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdBereitschaftstageKonto { get; set; }

        [Newtonsoft.Json.JsonProperty("BereitschaftstageZeitkontoName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string BereitschaftstageZeitkontoName { get; set; }
        
        [Newtonsoft.Json.JsonProperty("Intervalle", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<BereitschaftsmodellIntervallModel> Intervalle { get; set; }

        [Newtonsoft.Json.JsonProperty("IsInUse", Required = Newtonsoft.Json.Required.Always)]
        public bool IsInUse { get; set; }

    }
}
