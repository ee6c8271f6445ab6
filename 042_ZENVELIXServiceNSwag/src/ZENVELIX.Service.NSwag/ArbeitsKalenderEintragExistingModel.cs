using System;
using Newtonsoft.Json;

namespace ZENVELIX.Service.NSwag
{
    /// <summary>
    /// Data model für den Arbeitskalendereintrag
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class ArbeitsKalenderEintragExistingModel : DefaultModel
    {
        /// <summary>
        /// Beginn des Events (Tag im Planungsbereich-Localtime 00:00 je nach EventType)
        /// </summary>
        [JsonProperty("DatumVon", Required = Required.Always)]
        public System.DateTime DatumVon { get; set; }

        /// <summary>
        /// Ende des Events (Tag im Planungsbereich-Localtime 23:59:59 je nach EventType)
        /// </summary>
        [JsonProperty("DatumBis", Required = Required.Always)]
        public System.DateTime DatumBis { get; set; }

        /// <summary>
        /// Type des Event
        /// </summary>
        [JsonProperty("EintragType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string EintragType { get; set; }

        /// <summary>
        /// nur bei EintragType Fehlzeiten
        /// </summary>
        [JsonProperty("RefNameFehlzeitArt", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RefNameFehlzeitArt { get; set; }

        /// <summary>
        /// nur bei  EintragType Fehlzeiten und Feiertage
        /// </summary>
        [JsonProperty("RefNameTagesmodell", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RefNameTagesmodell { get; set; }

        /// <summary>
        /// Editierbarkeit des Eintrages
        /// </summary>
        [JsonProperty("IsModelReadonly", Required = Required.Always)]
        public bool IsModelReadonly { get; set; }
    }
}
