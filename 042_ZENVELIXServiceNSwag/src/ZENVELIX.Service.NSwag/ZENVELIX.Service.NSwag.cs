namespace ZENVELIX.Service.NSwag
{
    #pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended."
    #pragma warning disable 114 // Disable "CS0114 '{derivedDto}.RaisePropertyChanged(String)' hides inherited member 'dtoBase.RaisePropertyChanged(String)'. To make the current member override that implementation, add the override keyword. Otherwise add the new keyword."
    #pragma warning disable 472 // Disable "CS0472 The result of the expression is always 'false' since a value of type 'Int32' is never equal to 'null' of type 'Int32?'
    #pragma warning disable 1573 // Disable "CS1573: Parameter '...' has no matching param tag in the XML comment for ...
    #pragma warning disable 1591 // Disable "CS1591 Missing XML comment for publicly visible type or member '...'"

    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class LeistungserfassungLeistungModel
    {
        [Newtonsoft.Json.JsonProperty("RefIdEreignis", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdEreignis { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefIdMitarbeiter", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdMitarbeiter { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Comment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Comment { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Dauer", Required = Newtonsoft.Json.Required.Always)]
        public int Dauer { get; set; }
    
        [Newtonsoft.Json.JsonProperty("VorgangId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string VorgangId { get; set; }
    
        [Newtonsoft.Json.JsonProperty("VorgangText", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string VorgangText { get; set; }
    
        [Newtonsoft.Json.JsonProperty("KostenstelleId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string KostenstelleId { get; set; }
    
        [Newtonsoft.Json.JsonProperty("KostenstelleText", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string KostenstelleText { get; set; }
    
        [Newtonsoft.Json.JsonProperty("TaetigkeitskategorieId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string TaetigkeitskategorieId { get; set; }
    
        [Newtonsoft.Json.JsonProperty("TaetigkeitskategorieText", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string TaetigkeitskategorieText { get; set; }
    
        [Newtonsoft.Json.JsonProperty("MaschineId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MaschineId { get; set; }
    
        [Newtonsoft.Json.JsonProperty("MaschineText", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MaschineText { get; set; }
    
        [Newtonsoft.Json.JsonProperty("FahrzeugId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FahrzeugId { get; set; }
    
        [Newtonsoft.Json.JsonProperty("FahrzeugText", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FahrzeugText { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Km", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<decimal> Km { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Maschinenstunden", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<decimal> Maschinenstunden { get; set; }
    
        [Newtonsoft.Json.JsonProperty("ProjektId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProjektId { get; set; }
    
        [Newtonsoft.Json.JsonProperty("ProjektText", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProjektText { get; set; }
    

        public LeistungserfassungLeistungModel()
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class LeistungserfassungExportUebersichtModel
    {
        [Newtonsoft.Json.JsonProperty("CurrentUserMitarbeiterId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> CurrentUserMitarbeiterId { get; set; }
    
        [Newtonsoft.Json.JsonProperty("CurrentUserMitarbeiterGruppen", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<MitarbeitergruppeModel> CurrentUserMitarbeiterGruppen { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Mitarbeiter", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<MitarbeiterModel> Mitarbeiter { get; set; }
    
        [Newtonsoft.Json.JsonProperty("GridSettings", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<GridSettingsModel> GridSettings { get; set; }
    

        public LeistungserfassungExportUebersichtModel()
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class LeistungserfassungExportModel : ZENVELIX.Service.NSwag.LeistungserfassungLeistungModel
    {
        [Newtonsoft.Json.JsonProperty("LeistungBeginn", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime LeistungBeginn { get; set; }
    
        [Newtonsoft.Json.JsonProperty("LeistungEnde", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTime> LeistungEnde { get; set; }
    
        [Newtonsoft.Json.JsonProperty("MitarbeiterAnzeigeName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MitarbeiterAnzeigeName { get; set; }
    

        public LeistungserfassungExportModel()
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class LohnartZeitkontoModel : ZENVELIX.Service.NSwag.DefaultModel
    {
        [Newtonsoft.Json.JsonProperty("Name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Lohnart", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Lohnart { get; set; }
    
        [Newtonsoft.Json.JsonProperty("KontoType", Required = Newtonsoft.Json.Required.Always)]
        public LohnartZeitkontoKontoTypEnum KontoType { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefIdZeitkonto", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> RefIdZeitkonto { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefNameZeitkonto", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameZeitkonto { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Urlaubskonto", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<LohnartZeitkontoUrlaubskontoEnum> Urlaubskonto { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefIdAbrechnungskreis", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> RefIdAbrechnungskreis { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefNameAbrechnungskreis", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameAbrechnungskreis { get; set; }
    
        [Newtonsoft.Json.JsonProperty("ExportNullwert", Required = Newtonsoft.Json.Required.Always)]
        public bool ExportNullwert { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Faktor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<decimal> Faktor { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Wertermittlung", Required = Newtonsoft.Json.Required.Always)]
        public LohnartWertermittlungEnum Wertermittlung { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Kategorie", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Kategorie { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Parameter", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Parameter { get; set; }
    

        public LohnartZeitkontoModel()
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class LohnschnittstelleCreateModel
    {
        [Newtonsoft.Json.JsonProperty("Abrechnungskreise", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<AbrechnungskreisModel> Abrechnungskreise { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Kategorien", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Kategorien { get; set; }
    

        public LohnschnittstelleCreateModel()
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class LohnschnittstelleExportInfoModel
    {
        [Newtonsoft.Json.JsonProperty("Monat", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime Monat { get; set; }
    
        [Newtonsoft.Json.JsonProperty("VonDate", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime VonDate { get; set; }
    
        [Newtonsoft.Json.JsonProperty("BisDate", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime BisDate { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefIdAbrechnungskreis", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdAbrechnungskreis { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefNameAbrechnungskreis", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameAbrechnungskreis { get; set; }
    
        [Newtonsoft.Json.JsonProperty("AnzahlMitarbeiter", Required = Newtonsoft.Json.Required.Always)]
        public int AnzahlMitarbeiter { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Ausgabeformat", Required = Newtonsoft.Json.Required.Always)]
        public LohnschnittstelleAusgabeformatEnum Ausgabeformat { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Kategorie", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Kategorie { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Protokoll", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<LohnschnittstelleProtokollModel> Protokoll { get; set; }
    

        public LohnschnittstelleExportInfoModel()
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class LohnschnittstelleProtokollModel
    {
        [Newtonsoft.Json.JsonProperty("MitarbeiterAnzeigeName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MitarbeiterAnzeigeName { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Lohnart", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Lohnart { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Description", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Description { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Wert", Required = Newtonsoft.Json.Required.Always)]
        public decimal Wert { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Einheit", Required = Newtonsoft.Json.Required.Always)]
        public ZeitkontoEinheitEnum Einheit { get; set; }
    
        [Newtonsoft.Json.JsonProperty("VonDate", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime VonDate { get; set; }
    
        [Newtonsoft.Json.JsonProperty("BisDate", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime BisDate { get; set; }
    

        public LohnschnittstelleProtokollModel()
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class LohnschnittstelleExportModel
    {
        [Newtonsoft.Json.JsonProperty("Filename", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Filename { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Content", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Content { get; set; }
    

        public LohnschnittstelleExportModel()
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class LookupWertUebersichtModel
    {
        [Newtonsoft.Json.JsonProperty("RefIdLookup", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdLookup { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefNameLookup", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameLookup { get; set; }
    
        [Newtonsoft.Json.JsonProperty("IsFromExternalSource", Required = Newtonsoft.Json.Required.Always)]
        public bool IsFromExternalSource { get; set; }
    
        [Newtonsoft.Json.JsonProperty("LookupWertModels", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<LookupWertModel> LookupWertModels { get; set; }
    

        public LookupWertUebersichtModel()
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class LookupWertGeraetekategorieModel : ZENVELIX.Service.NSwag.DefaultModel
    {
        [Newtonsoft.Json.JsonProperty("RefIdLookupWert", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdLookupWert { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefIdGeraetekategorie", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdGeraetekategorie { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefNameLookupWert", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameLookupWert { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefNameGeraetekategorie", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameGeraetekategorie { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefKuerzelGeraetekategorie", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefKuerzelGeraetekategorie { get; set; }
    

        public LookupWertGeraetekategorieModel()
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class LookupWertGeraetekategorieUebersichtModel
    {
        [Newtonsoft.Json.JsonProperty("RefIdLookupWert", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdLookupWert { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefNameLookupWert", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameLookupWert { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefIdLookup", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdLookup { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefNameLookup", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameLookup { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Geraetekategorien", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<ZENVELIX.Service.NSwag.LookupWertGeraetekategorieModel> Geraetekategorien { get; set; }
    

        public LookupWertGeraetekategorieUebersichtModel()
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class LookupWertGeraetekategorieAssignUebersichtModel
    {
        [Newtonsoft.Json.JsonProperty("RefIdLookup", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdLookup { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefNameLookup", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameLookup { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefIdLookupWert", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdLookupWert { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefNameLookupWert", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameLookupWert { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Geraetekategorien", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<GeraeteKategorieModel> Geraetekategorien { get; set; }
    

        public LookupWertGeraetekategorieAssignUebersichtModel()
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class LookupWertMitarbeiterkategorieModel : ZENVELIX.Service.NSwag.DefaultModel
    {
        [Newtonsoft.Json.JsonProperty("RefIdLookupWert", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdLookupWert { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefIdMitarbeiterkategorie", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdMitarbeiterkategorie { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefNameLookupWert", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameLookupWert { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefNameMitarbeiterkategorie", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameMitarbeiterkategorie { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefKuerzelMitarbeiterkategorie", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefKuerzelMitarbeiterkategorie { get; set; }
    

        public LookupWertMitarbeiterkategorieModel()
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class LookupWertMitarbeiterkategorieUebersichtModel
    {
        [Newtonsoft.Json.JsonProperty("RefIdLookupWert", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdLookupWert { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefNameLookupWert", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameLookupWert { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefIdLookup", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdLookup { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefNameLookup", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameLookup { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Mitarbeiterkategorien", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<ZENVELIX.Service.NSwag.LookupWertMitarbeiterkategorieModel> Mitarbeiterkategorien { get; set; }
    

        public LookupWertMitarbeiterkategorieUebersichtModel()
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class LookupWertMitarbeiterkategorieAssignUebersichtModel
    {
        [Newtonsoft.Json.JsonProperty("RefIdLookup", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdLookup { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefNameLookup", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameLookup { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefIdLookupWert", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdLookupWert { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefNameLookupWert", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameLookupWert { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Mitarbeiterkategorien", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<MitarbeiterkategorieModel> Mitarbeiterkategorien { get; set; }
    

        public LookupWertMitarbeiterkategorieAssignUebersichtModel()
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class LookupWertVerarbeitungsschrittModel : ZENVELIX.Service.NSwag.DefaultModel
    {
        [Newtonsoft.Json.JsonProperty("RefIdLookupWert", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdLookupWert { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name { get; set; }
    
        [Newtonsoft.Json.JsonProperty("GiltVonDate", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime GiltVonDate { get; set; }
    
        [Newtonsoft.Json.JsonProperty("GiltBisDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTime> GiltBisDate { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Typ", Required = Newtonsoft.Json.Required.Always)]
        public BuchungsoptionVerarbeitungsschrittTypEnum Typ { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefIdZeitkonto", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> RefIdZeitkonto { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Intervallzeit", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<BuchungsoptionVerarbeitungsschrittIntervallzeitEnum> Intervallzeit { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Zeitdauer", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> Zeitdauer { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Faktor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<decimal> Faktor { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefNameLookup", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameLookup { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefNameLookupWert", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameLookupWert { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RefNameZeitkonto", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameZeitkonto { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Editability", Required = Newtonsoft.Json.Required.Always)]
        public ModelEditabilityEnum Editability { get; set; }
    

        public LookupWertVerarbeitungsschrittModel()
        {
        }
    }
}

#pragma warning restore  108
#pragma warning restore  114
#pragma warning restore  472
#pragma warning restore 1573
#pragma warning restore 1591
