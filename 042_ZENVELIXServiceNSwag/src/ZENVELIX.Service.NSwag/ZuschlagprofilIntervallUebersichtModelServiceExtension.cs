using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ZENVELIX.Service.NSwag
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class ZuschlagprofilIntervallUebersichtModel
    {
        [JsonProperty("RefIdZuschlagprofil", Required = Required.Always)]
        public Guid RefIdZuschlagprofil { get; set; }

        [JsonProperty("RefNameZuschlagprofil", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RefNameZuschlagprofil { get; set; }

        [JsonProperty("FehlzeitArtModels", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<FehlzeitArtModel> FehlzeitArtModels { get; set; }

        [JsonProperty("IntervallModels", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<ZuschlagprofilIntervallModel> IntervallModels { get; set; }
    }
}
