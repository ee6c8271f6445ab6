using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ZENVELIX.Service.NSwag
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class ZuschlagprofilIntervallModel : DefaultModel
    {
        [JsonProperty("RefNameZuschlagprofil", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RefNameZuschlagprofil { get; set; }

        [JsonProperty("RefIdZuschlagprofil", Required = Required.Always)]
        public Guid RefIdZuschlagprofil { get; set; }

        [JsonProperty("Name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        [JsonProperty("VonUhrzeit", Required = Required.Always)]
        public int VonUhrzeit { get; set; }

        [JsonProperty("BisUhrzeit", Required = Required.Always)]
        public int BisUhrzeit { get; set; }

        [JsonProperty("Wochentage", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<ZuschlagprofilIntervallWochentagModel> Wochentage { get; set; }

        [JsonProperty("RefIdsFehlzeitart", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<Guid> RefIdsFehlzeitart { get; set; }

        [JsonProperty("RefIdZeitkonto", Required = Required.Always)]
        public Guid RefIdZeitkonto { get; set; }

        [JsonProperty("RefNameZeitkonto", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RefNameZeitkonto { get; set; }

        [JsonProperty("Zeitbasis", Required = Required.Always)]
        public ZuschlagprofilIntervallZeitbasisEnum Zeitbasis { get; set; }

        [JsonProperty("GiltVon", Required = Required.Always)]
        public DateTime GiltVon { get; set; }

        [JsonProperty("GiltBis", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? GiltBis { get; set; }

        [JsonProperty("IsModelReadOnly", Required = Required.Always)]
        public bool IsModelReadOnly { get; set; }
    }
}
