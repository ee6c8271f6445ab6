using Newtonsoft.Json;

namespace ZENVELIX.Service.NSwag
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class ZwZeiterfassungsgeraetModel
    {
        [JsonProperty("Name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        [JsonProperty("TypKategorie", Required = Required.Always)]
        public int TypKategorie { get; set; }

        [JsonProperty("ZeiterfassungsgeraetToken", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ZeiterfassungsgeraetToken { get; set; }

        [JsonProperty("RefTokenMAT", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RefTokenMAT { get; set; }
    }
}
