namespace ZENVELIX.Service.NSwag
{
    using System = global::System;
#pragma warning disable 1591
#pragma warning restore 1591
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class BereitschaftsmodellIntervallModel : TimeIntervalModel
    {

        [Newtonsoft.Json.JsonProperty("RefIdBereitschaftsmodell", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdBereitschaftsmodell { get; set; }

        [Newtonsoft.Json.JsonProperty("Dauer", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? Dauer { get; set; }

        [Newtonsoft.Json.JsonProperty("GueltigVon", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime? GueltigVon { get; set; }

        [Newtonsoft.Json.JsonProperty("GueltigBis", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime? GueltigBis { get; set; }

        [Newtonsoft.Json.JsonProperty("IsBerechnungstypOhnePlanzeit", Required = Newtonsoft.Json.Required.Always)]
        public bool IsBerechnungstypOhnePlanzeit { get; set; }

        [Newtonsoft.Json.JsonProperty("IsBerechnungstypAbwesenheiten", Required = Newtonsoft.Json.Required.Always)]
        public bool IsBerechnungstypAbwesenheiten { get; set; }

        [Newtonsoft.Json.JsonProperty("RefIdBereitschaftsstundenKonto", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdBereitschaftsstundenKonto { get; set; }

        [Newtonsoft.Json.JsonProperty("BereitschaftsstundenZeitkontoName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string BereitschaftsstundenZeitkontoName { get; set; }

    }
}
