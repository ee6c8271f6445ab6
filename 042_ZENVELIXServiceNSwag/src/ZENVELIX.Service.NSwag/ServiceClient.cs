namespace ZENVELIX.Service.NSwag
{
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class MandantEinstellungModel : DefaultModel
    {
		[Newtonsoft.Json.JsonPropertyAttribute("Key", Required = Newtonsoft.Json.Required.Always)]
        public MandantEinstellungEnum Key { get; set; }
    
		[Newtonsoft.Json.JsonPropertyAttribute("Enabled", Required = Newtonsoft.Json.Required.Always)]
        public bool Enabled { get; set; }
    
		[Newtonsoft.Json.JsonPropertyAttribute("GiltVonDate", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime GiltVonDate { get; set; }
    
		[Newtonsoft.Json.JsonPropertyAttribute("GiltBisDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime? GiltBisDate { get; set; }
    
		[Newtonsoft.Json.JsonPropertyAttribute("IsModelReadOnly", Required = Newtonsoft.Json.Required.Always)]
        public bool IsModelReadOnly { get; set; } 
    
    }

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class MitarbeiterBetriebskalenderModel : DefaultModel
    {
		[Newtonsoft.Json.JsonPropertyAttribute("RefIdKalender", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdKalender { get; set; }
    
		[Newtonsoft.Json.JsonPropertyAttribute("RefNameKalender", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameKalender { get; set; }
    
		[Newtonsoft.Json.JsonPropertyAttribute("RefIdMitarbeiter", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdMitarbeiter { get; set; }
    
		[Newtonsoft.Json.JsonPropertyAttribute("RefNameMitarbeiter", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameMitarbeiter { get; set; }
    
		[Newtonsoft.Json.JsonPropertyAttribute("GiltVonDate", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime GiltVonDate { get; set; } 
    
    }

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class MitarbeiterBetriebskalenderUebersichtModel
    {
		[Newtonsoft.Json.JsonPropertyAttribute("RefIdMitarbeiter", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdMitarbeiter { get; set; }
    
		[Newtonsoft.Json.JsonPropertyAttribute("RefNameMitarbeiter", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameMitarbeiter { get; set; }
    
		[Newtonsoft.Json.JsonPropertyAttribute("MitarbeiterBetriebskalenderModels", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<MitarbeiterBetriebskalenderModel> MitarbeiterBetriebskalenderModels { get; set; } 
    
    }

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class MitarbeiterBetriebskalenderSetzenModel
    {
		[Newtonsoft.Json.JsonPropertyAttribute("SelectedMitarbeiter", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<System.Guid> SelectedMitarbeiter { get; set; }
    
		[Newtonsoft.Json.JsonPropertyAttribute("GiltVonDate", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime GiltVonDate { get; set; }
    
		[Newtonsoft.Json.JsonPropertyAttribute("RefIdBetriebskalender", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdBetriebskalender { get; set; } 
    
    }

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class MitarbeiterBetriebszugehoerigkeitModel : DefaultModel
    {
		[Newtonsoft.Json.JsonPropertyAttribute("RefIdMitarbeiter", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdMitarbeiter { get; set; }
    
		[Newtonsoft.Json.JsonPropertyAttribute("RefNameMitarbeiter", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameMitarbeiter { get; set; }
    
		[Newtonsoft.Json.JsonPropertyAttribute("Eintritt", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime? Eintritt { get; set; }
    
		[Newtonsoft.Json.JsonPropertyAttribute("Austritt", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime? Austritt { get; set; } 
    
    }

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class MitarbeiterBetriebszugehoerigkeitSetzenModel
    {
		[Newtonsoft.Json.JsonPropertyAttribute("Eintritt", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime? Eintritt { get; set; }
    
		[Newtonsoft.Json.JsonPropertyAttribute("Austritt", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime? Austritt { get; set; }
    
		[Newtonsoft.Json.JsonPropertyAttribute("SelectedMitarbeiter", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<System.Guid> SelectedMitarbeiter { get; set; } 
    
    }

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class MitarbeiterDatenhaltungSetAbgeschlossenBisResultModel
    {
		[Newtonsoft.Json.JsonPropertyAttribute("Success", Required = Newtonsoft.Json.Required.Always)]
        public bool Success { get; set; }
    
		[Newtonsoft.Json.JsonPropertyAttribute("ErrorMsg", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ErrorMsg { get; set; } 
    
    }

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class MitarbeiterDatenhaltungModel : DefaultModel
    {
		[Newtonsoft.Json.JsonPropertyAttribute("RefIdMitarbeiter", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdMitarbeiter { get; set; }
    
		[Newtonsoft.Json.JsonPropertyAttribute("AbgeschlossenBisDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime? AbgeschlossenBisDate { get; set; }
    
		[Newtonsoft.Json.JsonPropertyAttribute("Nachname", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Nachname { get; set; }
    
		[Newtonsoft.Json.JsonPropertyAttribute("Vorname", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Vorname { get; set; }
    
		[Newtonsoft.Json.JsonPropertyAttribute("Personalnummer", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Personalnummer { get; set; }
    
		[Newtonsoft.Json.JsonPropertyAttribute("Titel", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Titel { get; set; }
    
		[Newtonsoft.Json.JsonPropertyAttribute("Anrede", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Anrede { get; set; }
    
		[Newtonsoft.Json.JsonPropertyAttribute("PersonDisplayPattern", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PersonDisplayPattern { get; set; }
    
		[Newtonsoft.Json.JsonPropertyAttribute("AnzeigeName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string AnzeigeName { get; set; }
    
		[Newtonsoft.Json.JsonPropertyAttribute("Abrechnungskreis", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Abrechnungskreis { get; set; }
    
		[Newtonsoft.Json.JsonPropertyAttribute("Gruppen", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Gruppen { get; set; } 
    
    }

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class MitarbeiterNeustartModel : MitarbeiterImportExportModel
    {
		[Newtonsoft.Json.JsonPropertyAttribute("StartDate", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime StartDate { get; set; } 
    
    }

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class MitarbeiterImportExportModel
    {
		[Newtonsoft.Json.JsonPropertyAttribute("Id", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid Id { get; set; }
    
		[Newtonsoft.Json.JsonPropertyAttribute("Personalnummer", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Personalnummer { get; set; }
    
		[Newtonsoft.Json.JsonPropertyAttribute("Nachname", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Nachname { get; set; }
    
		[Newtonsoft.Json.JsonPropertyAttribute("Vorname", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Vorname { get; set; }
    
		[Newtonsoft.Json.JsonPropertyAttribute("Saldo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? Saldo { get; set; }
    
		[Newtonsoft.Json.JsonPropertyAttribute("Resturlaub", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? Resturlaub { get; set; } 
    
    }

}
