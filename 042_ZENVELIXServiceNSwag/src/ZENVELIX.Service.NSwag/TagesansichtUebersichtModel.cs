using System.Collections.Generic;
using System.Collections;
using System.Net.Http;
using Newtonsoft.Json;

namespace ZENVELIX.Service.NSwag
{
    /// <summary>
    /// Datenmodell für die Tagesansicht
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class TagesansichtUebersichtModel : TagesansichtGridModel
    {
        ///<summary>
        /// Summen für den Tag
        /// </summary>
        [JsonProperty("SummaryModels", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<SummaryEntryModel> SummaryModels { get; set; }

        /// <summary>
        /// Planungsdaten für den Tag
        /// </summary>
        [JsonProperty("Planung", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public PlanungSummaryModel Planung { get; set; }

        /// <summary>
        /// Aktionsets
        /// </summary>
        [JsonProperty("Aktionsets", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<AktionsetModel> Aktionsets { get; set; }
    }
}
