namespace ZENVELIX.Service.NSwag
{
    using System = global::System;
#pragma warning disable 1591
#pragma warning restore 1591
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class DienstSummaryModel
    {

        [Newtonsoft.Json.JsonProperty("VertragssollTag", Required = Newtonsoft.Json.Required.Always)]
        public int VertragssollTag { get; set; }

        [Newtonsoft.Json.JsonProperty("VertragssollWoche", Required = Newtonsoft.Json.Required.Always)]
        public int VertragssollWoche { get; set; }

        [Newtonsoft.Json.JsonProperty("VertragssollMonat", Required = Newtonsoft.Json.Required.Always)]
        public int VertragssollMonat { get; set; }

        [Newtonsoft.Json.JsonProperty("ArbeitszeitTag", Required = Newtonsoft.Json.Required.Always)]
        public int ArbeitszeitTag { get; set; }

        [Newtonsoft.Json.JsonProperty("ArbeitszeitWoche", Required = Newtonsoft.Json.Required.Always)]
        public int ArbeitszeitWoche { get; set; }

        [Newtonsoft.Json.JsonProperty("ArbeitszeitMonat", Required = Newtonsoft.Json.Required.Always)]
        public int ArbeitszeitMonat { get; set; }

        [Newtonsoft.Json.JsonProperty("Saldo", Required = Newtonsoft.Json.Required.Always)]
        public int Saldo { get; set; }

    }
}
