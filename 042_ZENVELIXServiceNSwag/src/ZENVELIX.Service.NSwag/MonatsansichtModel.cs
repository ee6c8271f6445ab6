using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ZENVELIX.Service.NSwag
{
    /// <summary>
    /// Monatsansichtsmodel
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class MonatsansichtModel
    {
        /// <summary>
        /// TagSummaryModels
        /// </summary>
        [JsonProperty("TagSummaryModels", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<MitarbeiterTagSummaryModel> TagSummaryModels { get; set; }

        /// <summary>
        /// SummaryModels
        /// </summary>
        [JsonProperty("SummaryModels", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<SummaryEntryModel> SummaryModels { get; set; }

        /// <summary>
        /// ZeitkontoSummaryModels
        /// </summary>
        [JsonProperty("ZeitkontoSummaryModels", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<SummaryEntryModel> ZeitkontoSummaryModels { get; set; }

        /// <summary>
        /// FehlzeitSummaryModels
        /// </summary>
        [JsonProperty("FehlzeitSummaryModels", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<SummaryEntryModel> FehlzeitSummaryModels { get; set; }

        /// <summary>
        /// Flag ob Monat abschliessen verfügbar ist
        /// </summary>
        [JsonProperty("IsMonatAbschliessenSichtbar", Required = Required.Always)]
        public bool IsMonatAbschliessenSichtbar { get; set; }
        
        /// <summary>
        /// Monat abschliessen Meldung wenn nicht sichtbar ist
        /// </summary>
        [JsonProperty("MonatAbschliessenMeldung", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MonatAbschliessenMeldung { get; set; }

        /// <summary>
        /// CurrentUserId im System
        /// </summary>
        [JsonProperty("CurrentUserMitarbeiterId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid? CurrentUserMitarbeiterId { get; set; }

        /// <summary>
        /// ZeitkontoModels
        /// </summary>
        [JsonProperty("ZeitkontoModels", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<ZeitkontoModel> ZeitkontoModels { get; set; }

        /// <summary>
        /// GridSettings
        /// </summary>
        [JsonProperty("GridSettings", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<GridSettingsModel> GridSettings { get; set; }

    }
}
