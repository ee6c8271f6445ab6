using System.Collections.Generic;
using Newtonsoft.Json;

namespace ZENVELIX.Service.NSwag
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class ZuschlagprofilIntervallEditModel
    {
        [JsonProperty("Datenhaltung", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DatenhaltungModel Datenhaltung { get; set; }

        [JsonProperty("FehlzeitArten", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<FehlzeitArtModel> FehlzeitArten { get; set; }

        [JsonProperty("Zeitkonten", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<ZeitkontoModel> Zeitkonten { get; set; }
    }
}
