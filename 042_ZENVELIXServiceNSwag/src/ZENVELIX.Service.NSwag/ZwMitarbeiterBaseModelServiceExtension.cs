using Newtonsoft.Json;

namespace ZENVELIX.Service.NSwag
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class ZwMitarbeiterBaseModel
    {
        [JsonProperty("PersonToken", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PersonToken { get; set; }

        [JsonProperty("Nachname", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Nachname { get; set; }

        [JsonProperty("Vorname", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Vorname { get; set; }

        [JsonProperty("Personalnummer", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Personalnummer { get; set; }

        [JsonProperty("IsActiveInZW", Required = Required.Always)]
        public bool IsActiveInZW { get; set; }

        [JsonProperty("MandantToken", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MandantToken { get; set; }

        [JsonProperty("EnabledPhotoVerification", Required = Required.Always)]
        public bool EnabledPhotoVerification { get; set; }

        [JsonProperty("EnabledGPSTracking", Required = Required.Always)]
        public bool EnabledGPSTracking { get; set; }
    }
}
