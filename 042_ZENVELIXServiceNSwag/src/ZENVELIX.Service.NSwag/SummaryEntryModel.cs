using System;
using Newtonsoft.Json;

namespace ZENVELIX.Service.NSwag
{
    /// <summary>
    /// Datenmodell für einen Summeneintrag
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class SummaryEntryModel
    {
        /// <summary>
        /// Wert als decimal
        /// </summary>
        [JsonProperty("WertDecimal", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<decimal> WertDecimal { get; set; }

        /// <summary>
        /// Wert als int
        /// </summary>
        [JsonProperty("WertInt", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<int> WertInt { get; set; }

        /// <summary>
        /// Bezeichnung
        /// </summary>
        [JsonProperty("Bezeichnung", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Bezeichnung { get; set; }

        /// <summary>
        /// Bemerkung für die Erläuterung der Zeitkonten
        /// </summary>
        [JsonProperty("Comment", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Comment { get; set; }

        /// <summary>
        /// Stundenformat
        /// </summary>
        [JsonProperty("Einheit", Required = Required.Always)]
        public StundenFormatEnum Einheit { get; set; }
    }
}
