using System;
using Newtonsoft.Json;

namespace ZENVELIX.Service.NSwag
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class ZwRequestGetEreignisse
    {
        [JsonProperty("InsertedSince", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? InsertedSince { get; set; }

        [JsonProperty("IdentityToken", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string IdentityToken { get; set; }

        [JsonProperty("ZeitstempelFrom", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? ZeitstempelFrom { get; set; }
    }
}
