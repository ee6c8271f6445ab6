namespace ZENVELIX.Service.NSwag
{
    using System = global::System;
#pragma warning disable 1591
#pragma warning restore 1591
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class ArbeitskalenderAntragModel
    {

        [Newtonsoft.Json.JsonProperty("EintragArtId", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid EintragArtId { get; set; }

        [Newtonsoft.Json.JsonProperty("MitarbeiterId", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid MitarbeiterId { get; set; }

        [Newtonsoft.Json.JsonProperty("DatumVon", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime DatumVon { get; set; }

        [Newtonsoft.Json.JsonProperty("DatumBis", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime DatumBis { get; set; }

        [Newtonsoft.Json.JsonProperty("Comment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Comment { get; set; }

    }
}
