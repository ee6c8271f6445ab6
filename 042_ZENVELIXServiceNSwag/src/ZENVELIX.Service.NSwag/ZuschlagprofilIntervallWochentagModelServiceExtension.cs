using System;
using Newtonsoft.Json;


namespace ZENVELIX.Service.NSwag
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class ZuschlagprofilIntervallWochentagModel : DefaultModel
    {
        [JsonProperty("RefIdZuschlagprofilIntervall", Required = Required.Always)]
        public Guid RefIdZuschlagprofilIntervall { get; set; }

        [JsonProperty("TagIndex", Required = Required.Always)]
        public int TagIndex { get; set; }

        [JsonProperty("IsValid", Required = Required.Always)]
        public bool IsValid { get; set; }
    }
}
