namespace ZENVELIX.Service.NSwag
{
    using System = global::System;
#pragma warning disable 1591
#pragma warning restore 1591
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class DefaultModel
    {

        [Newtonsoft.Json.JsonProperty("LastChange", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime LastChange { get; set; }

        [Newtonsoft.Json.JsonProperty("LastModifier", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LastModifier { get; set; }

        [Newtonsoft.Json.JsonProperty("Comment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Comment { get; set; }

        [Newtonsoft.Json.JsonProperty("Id", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid Id { get; set; }

        [Newtonsoft.Json.JsonProperty("RefIdMandant", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdMandant { get; set; }

    }
}
