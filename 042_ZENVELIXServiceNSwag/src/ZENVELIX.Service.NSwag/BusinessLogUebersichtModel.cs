namespace ZENVELIX.Service.NSwag
{
    using System = global::System;
#pragma warning disable 1591
#pragma warning restore 1591
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class BusinessLogUebersichtModel
    {

        [Newtonsoft.Json.JsonProperty("BusinessLogs", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<BusinessLogModel> BusinessLogs { get; set; }

        [Newtonsoft.Json.JsonProperty("HasMore", Required = Newtonsoft.Json.Required.Always)]
        public bool HasMore { get; set; }

    }
}
