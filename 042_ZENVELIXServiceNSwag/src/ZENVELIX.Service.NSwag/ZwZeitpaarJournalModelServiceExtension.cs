using Newtonsoft.Json;

namespace ZENVELIX.Service.NSwag
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class ZwZeitpaarJournalModel
    {
        [JsonProperty("Pausenabzug", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Pausenabzug { get; set; }

        [JsonProperty("AusserRahmen", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? AusserRahmen { get; set; }
    }
}
