using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ZENVELIX.Service.NSwag
{
    /// <summary>
    /// Datenmodell der Tagesansicht für RtlGrid
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class TagesansichtGridModel
    {
        /// <summary>
        /// Ereignisse des Tages (Anzeige)
        /// </summary>
        [JsonProperty("Tagesansicht", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<EreignisAnzeigeModel> Tagesansicht { get; set; }

        /// <summary>
        /// Datenhaltung
        /// </summary>
        [JsonProperty("Datenhaltung", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public MitarbeiterBetriebszugehoerigkeitDatenhaltungModel Datenhaltung { get; set; }

        /// <summary>
        /// Mitarbeiter
        /// </summary>
        [JsonProperty("Mitarbeiter", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public MitarbeiterModel Mitarbeiter { get; set; }

        /// <summary>
        /// Datum, bis zu welchem der Mitarbeiter bereits abgeschlossen wurde
        /// </summary>
        [JsonProperty("MitarbeiterAbgeschlossenBis", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<DateTime> MitarbeiterAbgeschlossenBis { get; set; }
    }
}
