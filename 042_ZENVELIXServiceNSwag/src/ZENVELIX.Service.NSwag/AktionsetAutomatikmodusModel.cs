namespace ZENVELIX.Service.NSwag
{
    using System = global::System;
#pragma warning disable 1591
#pragma warning restore 1591
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class AktionsetAutomatikmodusModel : DefaultModel
    {

        [Newtonsoft.Json.JsonProperty("RefIdAktionset", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdAktionset { get; set; }

        [Newtonsoft.Json.JsonProperty("RefNameAktionset", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameAktionset { get; set; }

        [Newtonsoft.Json.JsonProperty("Automatikmodus", Required = Newtonsoft.Json.Required.Always)]
        public ZEAutomatikmodusEnum Automatikmodus { get; set; }

        [Newtonsoft.Json.JsonProperty("RefIdBuchungaktionVoreinstellung", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? RefIdBuchungaktionVoreinstellung { get; set; }

        [Newtonsoft.Json.JsonProperty("RefAnzeigeNameBuchungaktionVoreinstellung", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefAnzeigeNameBuchungaktionVoreinstellung { get; set; }

        [Newtonsoft.Json.JsonProperty("VonUhrzeit", Required = Newtonsoft.Json.Required.Always)]
        public System.TimeSpan VonUhrzeit { get; set; }

        [Newtonsoft.Json.JsonProperty("BisUhrzeit", Required = Newtonsoft.Json.Required.Always)]
        public System.TimeSpan BisUhrzeit { get; set; }

    }
}
