using System;
using Newtonsoft.Json;

namespace ZENVELIX.Service.NSwag
{
    /// <summary>
    /// Datenmodell für die Mitarbeiterkategorien für zulässige Buchungsaktionen pro Aktionset
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class BuchungaktionMitarbeiterkategorieModel : DefaultModel
    {
        /// <summary>
        /// Buchungsaktions GUID
        /// </summary>
        [JsonProperty("RefIdBuchungaktion", Required = Required.Always)]
        public Guid RefIdBuchungaktion { get; set; }

        /// <summary>
        /// Buchungsaktionsname
        /// </summary>
        [JsonProperty("RefNameBuchungaktion", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RefNameBuchungaktion { get; set; }

        /// <summary>
        /// Mitarbeiterkategorie GUID
        /// </summary>
        [JsonProperty("RefIdMitarbeiterkategorie", Required = Required.Always)]
        public Guid RefIdMitarbeiterkategorie { get; set; }

        /// <summary>
        /// Mitarbeiterkategoriename
        /// </summary>
        [JsonProperty("RefNameMitarbeiterkategorie", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RefNameMitarbeiterkategorie { get; set; }

        /// <summary>
        /// Mitarbeiterkategoriekürzel
        /// </summary>
        [JsonProperty("RefKuerzelMitarbeiterkategorie", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RefKuerzelMitarbeiterkategorie { get; set; }
    }
}
