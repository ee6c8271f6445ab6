using System.Collections.Generic;
using Newtonsoft.Json;

namespace ZENVELIX.Service.NSwag
{
    /// <summary>
    /// Datenmodell für den Value des Ereignis inkl. editierbare Parameter
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class EreignisValueEditModel : EreignisValueModel
    {
        /// <summary>
        /// Anzeigename Eingabefeld
        /// </summary>
        [JsonProperty("EingabefeldAnzeigeName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string EingabefeldAnzeigeName { get; set; }

        /// <summary>
        /// Eingabefeldart, Control
        /// </summary>
        [JsonProperty("InputControl", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string InputControl { get; set; }

        /// <summary>
        /// Lookupwerte
        /// </summary>
        [JsonProperty("LookupWerte", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<LookupWertModel> LookupWerte { get; set; }

    }
}
