using System;
using Newtonsoft.Json;

namespace ZENVELIX.Service.NSwag
{
    /// <summary>
    /// Datenmodell für eine Tagesnotiz eines Planungsbereichs
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class PlanungsbereichTagNotizModel : DefaultModel
    {
        /// <summary>
        /// Tag der Notiz
        /// </summary>
        [JsonProperty("TagDate", Required = Required.Always)]
        public System.DateTime TagDate { get; set; }

        /// <summary>
        /// Planungsbereich GUID
        /// </summary>
        [JsonProperty("RefIdPlanungsbereich", Required = Required.Always)]
        public System.Guid RefIdPlanungsbereich { get; set; }
    }
}
