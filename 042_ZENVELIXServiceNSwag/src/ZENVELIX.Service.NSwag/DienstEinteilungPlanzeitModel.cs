namespace ZENVELIX.Service.NSwag
{
    using System = global::System;
#pragma warning disable 1591
#pragma warning restore 1591
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class DienstEinteilungPlanzeitModel
    {

        [Newtonsoft.Json.JsonProperty("RefIdMitarbeiter", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdMitarbeiter { get; set; }

        [Newtonsoft.Json.JsonProperty("RefNameMitarbeiter", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameMitarbeiter { get; set; }

        [Newtonsoft.Json.JsonProperty("Date", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime Date { get; set; }

        [Newtonsoft.Json.JsonProperty("Summary", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public DienstSummaryModel Summary { get; set; }

        [Newtonsoft.Json.JsonProperty("Planung", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public PlanungSummaryModel Planung { get; set; }

        [Newtonsoft.Json.JsonProperty("Dienst", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public DienstEinteilungModel Dienst { get; set; }

        [Newtonsoft.Json.JsonProperty("Intervalle", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<IstIntervallModel> Intervalle { get; set; }

    }
}
