using System;
using Newtonsoft.Json;

namespace ZENVELIX.Service.NSwag
{
    /// <summary>
    /// Datenmodell der Buchungstaste (möglicher Event bei Zeiterfassung)
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class BuchungTasteModel : DefaultModel
    {
        /// <summary>
        /// EreignisType oder Pausenzeitenregelungs-UID
        /// </summary>
        [JsonProperty("BuchungTyp", Required = Required.Always)]
        public BuchungsTypeEnum BuchungTyp { get; set; }

        /// <summary>
        /// Name
        /// </summary>
        [JsonProperty("Name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        /// <summary>
        /// Anzeigename
        /// </summary>
        [JsonProperty("AnzeigeName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string AnzeigeName { get; set; }

        /// <summary>
        /// Url zum IconId des Eintrags
        /// </summary>
        [JsonProperty("IconUrl", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Uri IconUrl { get; set; }

        /// <summary>
        /// Sortierung
        /// </summary>
        [JsonProperty("Sortierung", Required = Required.Always)]
        public int Sortierung { get; set; }
    }
}
