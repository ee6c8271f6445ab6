using System;
using Newtonsoft.Json;


namespace ZENVELIX.Service.NSwag
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class ZwBuchungTasteModel
    {
        [JsonProperty("BuchungTyp", Required = Required.Always)]
        public BuchungsTypeEnum BuchungTyp { get; set; }

        [JsonProperty("Name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        [JsonProperty("AnzeigeName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string AnzeigeName { get; set; }

        [JsonProperty("IconUrl", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Uri IconUrl { get; set; }

        [JsonProperty("Sortierung", Required = Required.Always)]
        public int Sortierung { get; set; }
    }
}
