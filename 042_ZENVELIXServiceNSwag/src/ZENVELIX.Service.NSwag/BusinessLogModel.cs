namespace ZENVELIX.Service.NSwag
{
    using System = global::System;
#pragma warning disable 1591
#pragma warning restore 1591
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class BusinessLogModel : DefaultModel
    {

        [Newtonsoft.Json.JsonProperty("TagDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime? TagDate { get; set; }

        [Newtonsoft.Json.JsonProperty("Kategorie", Required = Newtonsoft.Json.Required.Always)]
        public BusinessLogKategorieEnum Kategorie { get; set; }

        [Newtonsoft.Json.JsonProperty("Message", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Message { get; set; }

        [Newtonsoft.Json.JsonProperty("Details", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Details { get; set; }

        [Newtonsoft.Json.JsonProperty("RefIdMitarbeiter", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? RefIdMitarbeiter { get; set; }

        [Newtonsoft.Json.JsonProperty("Nachname", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Nachname { get; set; }

        [Newtonsoft.Json.JsonProperty("Vorname", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Vorname { get; set; }

        [Newtonsoft.Json.JsonProperty("Personalnummer", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Personalnummer { get; set; }

        [Newtonsoft.Json.JsonProperty("Titel", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Titel { get; set; }

        [Newtonsoft.Json.JsonProperty("Anrede", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Anrede { get; set; }

        [Newtonsoft.Json.JsonProperty("PersonDisplayPattern", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PersonDisplayPattern { get; set; }

        [Newtonsoft.Json.JsonProperty("MitarbeiterAnzeigeName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MitarbeiterAnzeigeName { get; set; }

    }
}
