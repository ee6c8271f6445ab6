using System;
using Newtonsoft.Json;

namespace ZENVELIX.Service.NSwag
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class ZwZeitpaarEreignisModel
    {
        [JsonProperty("Id", Required = Required.Always)]
        public Guid Id { get; set; }

        [JsonProperty("EreignisDateTime", Required = Required.Always)]
        public DateTime EreignisDateTime { get; set; }

        [JsonProperty("InsertDateTime", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? InsertDateTime { get; set; }

        [JsonProperty("Comment", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Comment { get; set; }

        [JsonProperty("ExternalToken", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ExternalToken { get; set; }

        [JsonProperty("ZeiterfassungsgeraetExternalSystemToken", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ZeiterfassungsgeraetExternalSystemToken { get; set; }
    }
}
