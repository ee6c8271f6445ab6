using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ZENVELIX.Service.NSwag
{
    /// <summary>
    /// Model zur Anzeige eines Ereignis
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class EreignisAnzeigeModel : DefaultModel
    {
        /// <summary>
        /// EreignisType
        /// </summary>
        [JsonProperty("EreignisType", Required = Required.Always)]
        public BuchungsTypeEnum EreignisType { get; set; }

        /// <summary>
        /// Hohlzeitstempel auf Minutengenau
        /// </summary>
        [JsonProperty("Zeitstempel", Required = Required.Always)]
        public System.DateTime Zeitstempel { get; set; }

        /// <summary>
        /// Zeitstempel 
        /// </summary>
        [JsonProperty("ZeitstempelUngerundet", Required = Required.Always)]
        public System.DateTime ZeitstempelUngerundet { get; set; }

        /// <summary>
        /// IsFehlerhaft
        /// </summary>
        [JsonProperty("IsFehlerhaft", Required = Required.Always)]
        public bool IsFehlerhaft { get; set; }

        /// <summary>
        /// Intervallfehlertype
        /// </summary>
        [JsonProperty("EreignisIntervallFehlerType", Required = Required.Always)]
        public EreignisIntervallFehlerTypeEnum EreignisIntervallFehlerType { get; set; }

        /// <summary>
        /// Fehlertext
        /// </summary>
        [JsonProperty("FehlerText", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string FehlerText { get; set; }

        /// <summary>
        /// Quelle
        /// </summary>
        [JsonProperty("Quelle", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Quelle { get; set; }

        /// <summary>
        /// Latitude des Eintrages
        /// </summary>
        [JsonProperty("Latitude", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<double> Latitude { get; set; }

        /// <summary>
        /// Longitude des Eintrages
        /// </summary>
        [JsonProperty("Longitude", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<double> Longitude { get; set; }

        /// <summary>
        /// Bemerkung
        /// </summary>
        [JsonProperty("EreignisBemerkung", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string EreignisBemerkung { get; set; }

        /// <summary>
        /// Deviceinfo (soweit bekannt)
        /// </summary>
        [JsonProperty("DeviceInfo", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DeviceInfo { get; set; }

        /// <summary>
        /// IconId
        /// </summary>
        [JsonProperty("IconId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string IconId { get; set; }

        /// <summary>
        /// Anzeigename
        /// </summary>
        [JsonProperty("AnzeigeName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string AnzeigeName { get; set; }

        /// <summary>
        /// Workflowstatus des Antrags
        /// </summary>
        [JsonProperty("WorkflowStatus", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public WorkflowStatusEnum? WorkflowStatus { get; set; }

        /// <summary>
        /// Antrags-Token
        /// </summary>
        [JsonProperty("RefTokenAntrag", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RefTokenAntrag { get; set; }

        /// <summary>
        /// EreignisEditValues
        /// </summary>
        [JsonProperty("Values", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<EreignisValueEditModel> Values { get; set; }
    }
}
