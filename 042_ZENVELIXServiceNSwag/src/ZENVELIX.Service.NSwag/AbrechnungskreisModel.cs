namespace ZENVELIX.Service.NSwag
{
    using System = global::System;
#pragma warning disable 1591
#pragma warning restore 1591
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class AbrechnungskreisModel : DefaultModel
    {

        [Newtonsoft.Json.JsonProperty("Name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name { get; set; }

        [Newtonsoft.Json.JsonProperty("Kuerzel", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Kuerzel { get; set; }

        [Newtonsoft.Json.JsonProperty("Filename", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Filename { get; set; }

        [Newtonsoft.Json.JsonProperty("Ausgabeformat", Required = Newtonsoft.Json.Required.Always)]
        public LohnschnittstelleAusgabeformatEnum Ausgabeformat { get; set; }

        [Newtonsoft.Json.JsonProperty("ErsterAbrechnungstag", Required = Newtonsoft.Json.Required.Always)]
        public int ErsterAbrechnungstag { get; set; }

        [Newtonsoft.Json.JsonProperty("Abrechnungsmonat", Required = Newtonsoft.Json.Required.Always)]
        public LohnschnittstelleAbrechnungsmonatEnum Abrechnungsmonat { get; set; }

        [Newtonsoft.Json.JsonProperty("MandantImLohn", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MandantImLohn { get; set; }

        [Newtonsoft.Json.JsonProperty("Parameter", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Parameter { get; set; }

        [Newtonsoft.Json.JsonProperty("IsUsed", Required = Newtonsoft.Json.Required.Always)]
        public bool IsUsed { get; set; }

    }
}
