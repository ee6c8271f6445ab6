namespace ZENVELIX.Service.NSwag
{
    using System = global::System;
#pragma warning disable 1591
#pragma warning restore 1591
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class FehlzeitAntragModel : ArbeitskalenderAntragModel
    {

        [Newtonsoft.Json.JsonProperty("UrlaubAnpruchUeberschreitenErlaubt", Required = Newtonsoft.Json.Required.Always)]
        public bool UrlaubAnpruchUeberschreitenErlaubt { get; set; }

        [Newtonsoft.Json.JsonProperty("VertreterId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? VertreterId { get; set; }

    }
}
