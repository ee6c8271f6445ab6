using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ZENVELIX.Service.NSwag
{
    /// <summary>
    /// Datenmodell zur übergabe Tagesnotizen pro Jahr
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class ArbeitskalenderTagesnotizenModel
    {
        /// <summary>
        /// Planungsbereich selektiert, nullable für nicht selektiert
        /// </summary>
        [JsonProperty("RefIdPlanungsbereich", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Guid? RefIdPlanungsbereich { get; set; }

        /// <summary>
        /// Liste der Tagesnotizen des Jahres
        /// </summary>
        [JsonProperty("Tagesnotizen", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<PlanungsbereichTagNotizModel> Tagesnotizen { get; set; }
    }
}
