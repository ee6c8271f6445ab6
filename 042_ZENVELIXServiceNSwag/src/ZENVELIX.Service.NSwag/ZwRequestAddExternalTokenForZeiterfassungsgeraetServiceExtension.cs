using Newtonsoft.Json;


using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Service.NSwag
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class ZwRequestAddExternalTokenForZeiterfassungsgeraet
    {
        [JsonProperty("ZeiterfassungsgeraetToken", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ZeiterfassungsgeraetToken { get; set; }

        [JsonProperty("ExternalToken", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ExternalToken { get; set; }
    }
}
