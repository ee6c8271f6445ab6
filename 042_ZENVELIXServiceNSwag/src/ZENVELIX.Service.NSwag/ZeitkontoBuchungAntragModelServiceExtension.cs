using System;
using Newtonsoft.Json;
using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Service.NSwag
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class ZeitkontoBuchungAntragModel
    {
        [JsonProperty("RefIdMitarbeiter", Required = Required.Always)]
        public Guid RefIdMitarbeiter { get; set; }

        [JsonProperty("Date", Required = Required.Always)]
        public DateTime Date { get; set; }

        [JsonProperty("Dauer", Required = Required.Always)]
        public decimal Dauer { get; set; }

        [JsonProperty("RefIdZeitkonto", Required = Required.Always)]
        public Guid RefIdZeitkonto { get; set; }

        [JsonProperty("Comment", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Comment { get; set; }
    }
}
