using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ZENVELIX.Service.NSwag
{
    /// <summary>
    /// Datenmodell für die Anzeige der Aktionsets
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class AktionsetModel : DefaultModel
    {
        /// <summary>
        /// Name des Aktionssets
        /// </summary>
        [JsonProperty("Name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        /// <summary>
        /// IsInUse
        /// </summary>
        [JsonProperty("IsInUse", Required = Required.Always)]
        public bool IsInUse { get; set; }

        /// <summary>
        /// AnzahlBuchungaktionen
        /// </summary>
        [JsonProperty("AnzahlBuchungaktionen", Required = Required.Always)]
        public int AnzahlBuchungaktionen { get; set; }

        /// <summary>
        /// AnzahlZeiterfassunggeraete
        /// </summary>
        [JsonProperty("AnzahlZeiterfassunggeraete", Required = Required.Always)]
        public int AnzahlZeiterfassunggeraete { get; set; }

        /// <summary>
        /// SelectedTemplateAktionssetId
        /// </summary>
        [JsonProperty("SelectedTemplateAktionsetId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Guid? SelectedTemplateAktionsetId { get; set; }

        /// <summary>
        /// UseInTagesansicht
        /// </summary>
        [JsonProperty("UseInTagesansicht", Required = Required.Always)]
        public bool UseInTagesansicht { get; set; }

        /// <summary>
        /// Buchungaktionen
        /// </summary>
        [JsonProperty("BuchungAktionen", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<BuchungaktionModel> BuchungAktionen { get; set; }

        /// <summary>
        /// AnzahlAutomatikmodi
        /// </summary>
        [JsonProperty("AnzahlAutomatikmodi", Required = Required.Always)]
        public int AnzahlAutomatikmodi { get; set; }

        /// <summary>
        /// Automatikmodi
        /// </summary>
        [JsonProperty("Automatikmodi", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<AktionsetAutomatikmodusModel> Automatikmodi { get; set; }
    }
}
