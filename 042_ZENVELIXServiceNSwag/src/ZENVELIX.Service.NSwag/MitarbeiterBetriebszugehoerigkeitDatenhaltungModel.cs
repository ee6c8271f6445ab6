using System;
using Newtonsoft.Json;

namespace ZENVELIX.Service.NSwag
{
    /// <summary>
    /// Datenmodell für die Mitarbeiter Betriebszugehörigkeit bezogen auf die Datenhaltung
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class MitarbeiterBetriebszugehoerigkeitDatenhaltungModel : DefaultModel
    {
        /// <summary>
        /// Mitarbeiter GUID
        /// </summary>
        [JsonProperty("RefIdMitarbeiter", Required = Required.Always)]
        public System.Guid RefIdMitarbeiter { get; set; }

        /// <summary>
        /// DatenhaltungModel
        /// </summary>
        [JsonProperty("MandantDatenhaltung", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DatenhaltungModel MandantDatenhaltung { get; set; }

        /// <summary>
        /// Is Betriebszugehörig
        /// </summary>
        [JsonProperty("IsBetriebszugehoerig", Required = Required.Always)]
        public bool IsBetriebszugehoerig { get; set; }

        /// <summary>
        /// Eintrittsdatum bei Betriebszugehörigkeit
        /// </summary>
        [JsonProperty("Eintritt", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Nullable<DateTime> Eintritt { get; set; }

        /// <summary>
        /// Austrittsdatum bei Betriebszugehörigkeit
        /// </summary>
        [JsonProperty("Austritt", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<DateTime> Austritt { get; set; }
    }
}
