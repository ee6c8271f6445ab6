using System.Collections.Generic;
using Newtonsoft.Json;

namespace ZENVELIX.Service.NSwag
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class ZwRequestImportMitarbeiterkategorien
    {
        [JsonProperty("Prefix", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Prefix { get; set; }

        [JsonProperty("Mitarbeiterkategorien", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<MitarbeiterkategorieModel> Mitarbeiterkategorien { get; set; }
    }
}
