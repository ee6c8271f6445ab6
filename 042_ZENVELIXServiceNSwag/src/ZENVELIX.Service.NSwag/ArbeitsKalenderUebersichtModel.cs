using System.Collections.Generic;
using Newtonsoft.Json;

namespace ZENVELIX.Service.NSwag
{
    /// <summary>
    /// Datenmodell zur Anzeige der Mitarbeitergruppe mit jeweiligen Mitarbeitern
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class ArbeitsKalenderUebersichtModel
    {
        /// <summary>
        /// Datenhaltung (Geltungsbereich)
        /// </summary>
        [JsonProperty("Datenhaltung", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DatenhaltungModel Datenhaltung { get; set; }

        /// <summary>
        /// Mitarbeiter Gruppen
        /// </summary>
        [JsonProperty("MitarbeiterGruppen", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<MitarbeitergruppeModel> MitarbeiterGruppen { get; set; }

        /// <summary>
        /// Mitarbeiter aus der selektierten Mitarbeitergruppe 
        /// </summary>
        [JsonProperty("CurrentMitarbeiter", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public MitarbeiterModel CurrentMitarbeiter { get; set; }
    }
}
