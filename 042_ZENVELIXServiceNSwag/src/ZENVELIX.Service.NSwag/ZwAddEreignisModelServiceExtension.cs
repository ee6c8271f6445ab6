using System;
using Newtonsoft.Json;

namespace ZENVELIX.Service.NSwag
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class ZwAddEreignisModel
    {
        [JsonProperty("EreignisDateTime", Required = Required.Always)]
        public DateTime EreignisDateTime { get; set; }

        [JsonProperty("EreignisType", Required = Required.Always)]
        public BuchungsTypeEnum EreignisType { get; set; }

        [JsonProperty("PersonToken", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PersonToken { get; set; }

        [JsonProperty("Source", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Source { get; set; }

        [JsonProperty("ExternalToken", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ExternalToken { get; set; }
    }
}
