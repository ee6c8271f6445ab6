namespace ZENVELIX.Service.NSwag
{
    using System = global::System;
#pragma warning disable 1591
#pragma warning restore 1591
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class PlanungSummaryModel
    {

        [Newtonsoft.Json.JsonProperty("EintragType", Required = Newtonsoft.Json.Required.Always)]
        public KalenderEintragTypeEnum EintragType { get; set; }

        [Newtonsoft.Json.JsonProperty("EintragName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string EintragName { get; set; }

        [Newtonsoft.Json.JsonProperty("EintragSymbol", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string EintragSymbol { get; set; }

        [Newtonsoft.Json.JsonProperty("EintragFarbeHintergrund", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string EintragFarbeHintergrund { get; set; }
        
        [Newtonsoft.Json.JsonProperty("TagesmodellIntervalle", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<TagesmodellIntervallModel> TagesmodellIntervalle { get; set; }

    }
}
