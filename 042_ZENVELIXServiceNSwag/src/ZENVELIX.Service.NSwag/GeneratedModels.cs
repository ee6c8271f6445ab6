namespace ZENVELIX.Service.NSwag
{
	using System = global::System;

    /// <summary>
    /// TagesmodellIntervallModel
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class TagesmodellIntervallModel : TimeIntervalModel
    {
        [Newtonsoft.Json.JsonProperty("RefIdTagesmodell", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdTagesmodell { get; set; }
        
        /// <summary>
        /// PlanIntervallType
        /// </summary>
        [Newtonsoft.Json.JsonProperty("PlanIntervallType", Required = Newtonsoft.Json.Required.Always)]
        public PlanIntervallTypeEnum PlanIntervallType { get; set; }
        
        /// <summary>
        /// GueltigVon
        /// </summary>
        [Newtonsoft.Json.JsonProperty("GueltigVon", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime? GueltigVon { get; set; }
        
        /// <summary>
        /// GueltigBis
        /// </summary>
        [Newtonsoft.Json.JsonProperty("GueltigBis", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime? GueltigBis { get; set; }
        
        /// <summary>
        /// Dauer
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Dauer", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? Dauer { get; set; }
        
        /// <summary>
        /// PlanzeitbeginnIsRahmenzeitbeginn
        /// </summary>
        [Newtonsoft.Json.JsonProperty("PlanzeitbeginnIsRahmenzeitbeginn", Required = Newtonsoft.Json.Required.Always)]
        public bool PlanzeitbeginnIsRahmenzeitbeginn { get; set; }
        
        /// <summary>
        /// RahmenzeitFromPlanzeitOffsetBeginn
        /// </summary>
        [Newtonsoft.Json.JsonProperty("RahmenzeitFromPlanzeitOffsetBeginn", Required = Newtonsoft.Json.Required.Always)]
        public int RahmenzeitFromPlanzeitOffsetBeginn { get; set; }
        
        /// <summary>
        /// PlanzeitendeIsRahmenzeitende
        /// </summary>
        [Newtonsoft.Json.JsonProperty("PlanzeitendeIsRahmenzeitende", Required = Newtonsoft.Json.Required.Always)]
        public bool PlanzeitendeIsRahmenzeitende { get; set; }
        
        /// <summary>
        /// RahmenzeitFromPlanzeitOffsetEnde
        /// </summary>
        [Newtonsoft.Json.JsonProperty("RahmenzeitFromPlanzeitOffsetEnde", Required = Newtonsoft.Json.Required.Always)]
        public int RahmenzeitFromPlanzeitOffsetEnde { get; set; }
    
    }
}

namespace ZENVELIX.Service.NSwag
{
	using System = global::System;

    /// <summary>
    /// DienstEinteilungModel
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class DienstEinteilungModel : DefaultModel
    {
        [Newtonsoft.Json.JsonProperty("RefIdMitarbeiter", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdMitarbeiter { get; set; }
        
        /// <summary>
        /// GiltVon
        /// </summary>
        [Newtonsoft.Json.JsonProperty("GiltVon", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime GiltVon { get; set; }

        [Newtonsoft.Json.JsonProperty("GiltBis", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime GiltBis { get; set; }
        
        /// <summary>
        /// VonUhrzeit
        /// </summary>
        [Newtonsoft.Json.JsonProperty("VonUhrzeit", Required = Newtonsoft.Json.Required.Always)]
        public int VonUhrzeit { get; set; }

        [Newtonsoft.Json.JsonProperty("BisUhrzeit", Required = Newtonsoft.Json.Required.Always)]
        public int BisUhrzeit { get; set; }

        [Newtonsoft.Json.JsonProperty("Dauer", Required = Newtonsoft.Json.Required.Always)]
        public int Dauer { get; set; }

        [Newtonsoft.Json.JsonProperty("IntervalTypeEnum", Required = Newtonsoft.Json.Required.Always)]
        public DienstEinteilungIntervalTypeEnum IntervalTypeEnum { get; set; }
        
        /// <summary>
        /// PlanzeitIntervalModel
        /// </summary>
        [Newtonsoft.Json.JsonProperty("PlanzeitIntervalModel", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public DienstEinteilungPlanzeitIntervalModel PlanzeitIntervalModel { get; set; }
    
    }
}

namespace ZENVELIX.Service.NSwag
{
	using System = global::System;

    /// <summary>
    /// DienstEinteilungPlanzeitIntervalModel
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class DienstEinteilungPlanzeitIntervalModel 
    {
        /// <summary>
        /// DauerType
        /// </summary>
        [Newtonsoft.Json.JsonProperty("DauerType", Required = Newtonsoft.Json.Required.Always)]
        public DienstDauerTypeEnum DauerType { get; set; }
        
        /// <summary>
        /// Notiz
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Notiz", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Notiz { get; set; }
    
    }
}

namespace ZENVELIX.Service.NSwag
{
	using System = global::System;

    /// <summary>
    /// IstIntervallModel
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class IstIntervallModel 
    {
        [Newtonsoft.Json.JsonProperty("Von", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime Von { get; set; }

        [Newtonsoft.Json.JsonProperty("Bis", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime Bis { get; set; }
        
        /// <summary>
        /// Comment
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Comment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Comment { get; set; }
    
    }
}

namespace ZENVELIX.Service.NSwag
{
	using System = global::System;

    /// <summary>
    /// DienstEinteilungBereitschaftModel
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class DienstEinteilungBereitschaftModel 
    {
        [Newtonsoft.Json.JsonProperty("RefIdMitarbeiter", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdMitarbeiter { get; set; }

        [Newtonsoft.Json.JsonProperty("MitarbeiterName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MitarbeiterName { get; set; }
        
        /// <summary>
        /// Date
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Date", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime Date { get; set; }
        
        /// <summary>
        /// BereitschaftsmodellIntervall
        /// </summary>
        [Newtonsoft.Json.JsonProperty("BereitschaftsmodellIntervall", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public BereitschaftsmodellIntervallModel BereitschaftsmodellIntervall { get; set; }
        
        /// <summary>
        /// Dienst
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Dienst", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public DienstEinteilungModel Dienst { get; set; }
    
    }
}

namespace ZENVELIX.Service.NSwag
{
	using System = global::System;

    /// <summary>
    /// ResetPlanzeitDienstRequestModel
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class ResetPlanzeitDienstRequestModel 
    {
        [Newtonsoft.Json.JsonProperty("RefIdMitarbeiter", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdMitarbeiter { get; set; }

        [Newtonsoft.Json.JsonProperty("Date", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime Date { get; set; }
        
        /// <summary>
        /// RefIdDienstEinteilung
        /// </summary>
        [Newtonsoft.Json.JsonProperty("RefIdDienstEinteilung", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? RefIdDienstEinteilung { get; set; }
    
    }
}

namespace ZENVELIX.Service.NSwag
{
	using System = global::System;

    /// <summary>
    /// ResetBereitschaftDienstRequestModel
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class ResetBereitschaftDienstRequestModel 
    {
        [Newtonsoft.Json.JsonProperty("RefIdBereitschaftInterval", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdBereitschaftInterval { get; set; }

        [Newtonsoft.Json.JsonProperty("RefIdMitarbeiter", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdMitarbeiter { get; set; }

        [Newtonsoft.Json.JsonProperty("Date", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime Date { get; set; }
        
        /// <summary>
        /// RefIdDienstEinteilung
        /// </summary>
        [Newtonsoft.Json.JsonProperty("RefIdDienstEinteilung", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? RefIdDienstEinteilung { get; set; }
    
    }
}

namespace ZENVELIX.Service.NSwag
{
	using System = global::System;

    /// <summary>
    /// SelectedMitarbeiterZeitraumModel
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class SelectedMitarbeiterZeitraumModel : SelectedZeitraumModel
    {
        [Newtonsoft.Json.JsonProperty("MitarbeiterId", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid MitarbeiterId { get; set; }
    
    }
}

namespace ZENVELIX.Service.NSwag
{
	using System = global::System;

    /// <summary>
    /// SelectedZeitraumModel
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class SelectedZeitraumModel 
    {
        [Newtonsoft.Json.JsonProperty("Von", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime Von { get; set; }

        [Newtonsoft.Json.JsonProperty("Bis", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime Bis { get; set; }

        [Newtonsoft.Json.JsonProperty("MandantId", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid MandantId { get; set; }
    
    }
}

namespace ZENVELIX.Service.NSwag
{
	using System = global::System;

    /// <summary>
    /// DienstplanungDienstModel
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class DienstplanungDienstModel : DefaultModel
    {
        [Newtonsoft.Json.JsonProperty("Von", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime Von { get; set; }

        [Newtonsoft.Json.JsonProperty("Bis", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime Bis { get; set; }

        [Newtonsoft.Json.JsonProperty("Bedarf", Required = Newtonsoft.Json.Required.Always)]
        public int Bedarf { get; set; }
        
        /// <summary>
        /// RefIdLookupWertEinsatzart
        /// </summary>
        [Newtonsoft.Json.JsonProperty("RefIdLookupWertEinsatzart", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? RefIdLookupWertEinsatzart { get; set; }
        
        /// <summary>
        /// RefNameLookupWertEinsatzart
        /// </summary>
        [Newtonsoft.Json.JsonProperty("RefNameLookupWertEinsatzart", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameLookupWertEinsatzart { get; set; }
        
        /// <summary>
        /// Details
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Details", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Details { get; set; }
        
        /// <summary>
        /// Mitarbeiter
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Mitarbeiter", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<DienstplanungDienstMitarbeiterModel> Mitarbeiter { get; set; }
        
        /// <summary>
        /// Wiederholen
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Wiederholen", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public DienstplanungDienstWiederholungEnum? Wiederholen { get; set; }

        [Newtonsoft.Json.JsonProperty("WiederholenBis", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime WiederholenBis { get; set; }
    
    }
}

namespace ZENVELIX.Service.NSwag
{
	using System = global::System;

    /// <summary>
    /// DienstplanungDienstMitarbeiterModel
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class DienstplanungDienstMitarbeiterModel : DefaultModel
    {
        [Newtonsoft.Json.JsonProperty("RefIdDienst", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdDienst { get; set; }

        [Newtonsoft.Json.JsonProperty("RefIdMitarbeiter", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdMitarbeiter { get; set; }
        
        /// <summary>
        /// RefAnzeigeNameMitarbeiter
        /// </summary>
        [Newtonsoft.Json.JsonProperty("RefAnzeigeNameMitarbeiter", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefAnzeigeNameMitarbeiter { get; set; }
        
        /// <summary>
        /// Notiz
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Notiz", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Notiz { get; set; }
        
        /// <summary>
        /// Von
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Von", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime? Von { get; set; }
        
        /// <summary>
        /// Bis
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Bis", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime? Bis { get; set; }
    
    }
}

namespace ZENVELIX.Service.NSwag
{
	using System = global::System;

    /// <summary>
    /// LookupWertModel
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class LookupWertModel : DefaultModel
    {
        [Newtonsoft.Json.JsonProperty("Name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name { get; set; }
        
        /// <summary>
        /// Position
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Position", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? Position { get; set; }
        
        /// <summary>
        /// Description
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Description", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Description { get; set; }
        
        /// <summary>
        /// Wert
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Wert", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Wert { get; set; }
        
        /// <summary>
        /// GiltVonDate
        /// </summary>
        [Newtonsoft.Json.JsonProperty("GiltVonDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime? GiltVonDate { get; set; }
        
        /// <summary>
        /// GiltBisDate
        /// </summary>
        [Newtonsoft.Json.JsonProperty("GiltBisDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime? GiltBisDate { get; set; }
        
        /// <summary>
        /// Geraetekategorien
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Geraetekategorien", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Geraetekategorien { get; set; }
        
        /// <summary>
        /// Mitarbeiterkategorien
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Mitarbeiterkategorien", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Mitarbeiterkategorien { get; set; }

        [Newtonsoft.Json.JsonProperty("RefIdLookup", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdLookup { get; set; }
        
        /// <summary>
        /// RefNameLookup
        /// </summary>
        [Newtonsoft.Json.JsonProperty("RefNameLookup", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameLookup { get; set; }
        
        /// <summary>
        /// EingabefeldWerte
        /// </summary>
        [Newtonsoft.Json.JsonProperty("EingabefeldWerte", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<LookupWertEingabefeldWertModel> EingabefeldWerte { get; set; }
        
        /// <summary>
        /// RefIdParentLookup
        /// </summary>
        [Newtonsoft.Json.JsonProperty("RefIdParentLookup", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? RefIdParentLookup { get; set; }
        
        /// <summary>
        /// RefIdParentLookupWert
        /// </summary>
        [Newtonsoft.Json.JsonProperty("RefIdParentLookupWert", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? RefIdParentLookupWert { get; set; }
        
        /// <summary>
        /// ParentLookupName
        /// </summary>
        [Newtonsoft.Json.JsonProperty("ParentLookupName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ParentLookupName { get; set; }
        
        /// <summary>
        /// ParentLookupWert
        /// </summary>
        [Newtonsoft.Json.JsonProperty("ParentLookupWert", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ParentLookupWert { get; set; }

        [Newtonsoft.Json.JsonProperty("IsUsed", Required = Newtonsoft.Json.Required.Always)]
        public bool IsUsed { get; set; }
    
    }
}

namespace ZENVELIX.Service.NSwag
{
	using System = global::System;

    /// <summary>
    /// LookupWertEingabefeldWertModel
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class LookupWertEingabefeldWertModel : DefaultModel
    {
        [Newtonsoft.Json.JsonProperty("RefIdLookupWert", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdLookupWert { get; set; }

        [Newtonsoft.Json.JsonProperty("RefIdEingabefeld", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdEingabefeld { get; set; }
        
        /// <summary>
        /// Value
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Value", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Value { get; set; }
    
    }
}

namespace ZENVELIX.Service.NSwag
{
	using System = global::System;

    /// <summary>
    /// DienstplanungDienstPersoenlichModel
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class DienstplanungDienstPersoenlichModel : DefaultModel
    {
        [Newtonsoft.Json.JsonProperty("Von", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime Von { get; set; }

        [Newtonsoft.Json.JsonProperty("Bis", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime Bis { get; set; }

        [Newtonsoft.Json.JsonProperty("Bedarf", Required = Newtonsoft.Json.Required.Always)]
        public int Bedarf { get; set; }
        
        /// <summary>
        /// RefNameLookupWertEinsatzart
        /// </summary>
        [Newtonsoft.Json.JsonProperty("RefNameLookupWertEinsatzart", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameLookupWertEinsatzart { get; set; }
        
        /// <summary>
        /// Details
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Details", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Details { get; set; }

        [Newtonsoft.Json.JsonProperty("Besetzungen", Required = Newtonsoft.Json.Required.Always)]
        public int Besetzungen { get; set; }
        
        /// <summary>
        /// DienstMitarbeiter
        /// </summary>
        [Newtonsoft.Json.JsonProperty("DienstMitarbeiter", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public DienstplanungDienstMitarbeiterModel DienstMitarbeiter { get; set; }
    
    }
}

namespace ZENVELIX.Service.NSwag
{
	using System = global::System;

    /// <summary>
    /// MitarbeiterModel
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class MitarbeiterModel : DefaultModel
    {
        /// <summary>
        /// PersonToken
        /// </summary>
        [Newtonsoft.Json.JsonProperty("PersonToken", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PersonToken { get; set; }
        
        /// <summary>
        /// Nachname
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Nachname", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Nachname { get; set; }
        
        /// <summary>
        /// Vorname
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Vorname", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Vorname { get; set; }

        [Newtonsoft.Json.JsonProperty("IsActiveInZW", Required = Newtonsoft.Json.Required.Always)]
        public bool IsActiveInZW { get; set; }

        [Newtonsoft.Json.JsonProperty("IsInZW", Required = Newtonsoft.Json.Required.Always)]
        public bool IsInZW { get; set; }
        
        /// <summary>
        /// Personalnummer
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Personalnummer", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Personalnummer { get; set; }
        
        /// <summary>
        /// Titel
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Titel", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Titel { get; set; }
        
        /// <summary>
        /// Anrede
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Anrede", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Anrede { get; set; }

        [Newtonsoft.Json.JsonProperty("EnabledPhotoVerification", Required = Newtonsoft.Json.Required.Always)]
        public bool EnabledPhotoVerification { get; set; }

        [Newtonsoft.Json.JsonProperty("EnabledGPSTracking", Required = Newtonsoft.Json.Required.Always)]
        public bool EnabledGPSTracking { get; set; }

        [Newtonsoft.Json.JsonProperty("EnabledManualBooking", Required = Newtonsoft.Json.Required.Always)]
        public bool EnabledManualBooking { get; set; }
        
        /// <summary>
        /// RefIdAbrechnungskreis
        /// </summary>
        [Newtonsoft.Json.JsonProperty("RefIdAbrechnungskreis", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? RefIdAbrechnungskreis { get; set; }
        
        /// <summary>
        /// PersonAnzeigeDisplayPattern
        /// </summary>
        [Newtonsoft.Json.JsonProperty("PersonAnzeigeDisplayPattern", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PersonAnzeigeDisplayPattern { get; set; }
        
        /// <summary>
        /// Bild
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Bild", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Bild { get; set; }
        
        /// <summary>
        /// AnzeigeName
        /// </summary>
        [Newtonsoft.Json.JsonProperty("AnzeigeName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string AnzeigeName { get; set; }

        /// <summary>
        /// Personengruppen
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Personengruppen", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.Obsolete("Use PersonengruppenV2")]
        public System.Collections.Generic.ICollection<string> Personengruppen { get; set; }
        
        /// <summary>
        /// PersonengruppenV2
        /// </summary>
        [Newtonsoft.Json.JsonProperty("PersonengruppenV2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<MitarbeitergruppeModel> PersonengruppenV2 { get; set; }

        [Newtonsoft.Json.JsonProperty("IsGesperrt", Required = Newtonsoft.Json.Required.Always)]
        public bool IsGesperrt { get; set; }
        
        /// <summary>
        /// EnabledMessage
        /// </summary>
        [Newtonsoft.Json.JsonProperty("EnabledMessage", Required = Newtonsoft.Json.Required.Always)]
        public MessageErlaubnisEnum EnabledMessage { get; set; }
        
        /// <summary>
        /// InfoFeld1
        /// </summary>
        [Newtonsoft.Json.JsonProperty("InfoFeld1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string InfoFeld1 { get; set; }
        
        /// <summary>
        /// InfoFeld2
        /// </summary>
        [Newtonsoft.Json.JsonProperty("InfoFeld2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string InfoFeld2 { get; set; }
        
        /// <summary>
        /// InfoFeld3
        /// </summary>
        [Newtonsoft.Json.JsonProperty("InfoFeld3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string InfoFeld3 { get; set; }
        
        /// <summary>
        /// Organisationseinheit
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Organisationseinheit", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Organisationseinheit { get; set; }
    
    }
}

namespace ZENVELIX.Service.NSwag
{
	using System = global::System;

    /// <summary>
    /// MitarbeitergruppeModel
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class MitarbeitergruppeModel : DefaultModel
    {
        [Newtonsoft.Json.JsonProperty("Name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name { get; set; }
        
        /// <summary>
        /// Category
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Category", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Category { get; set; }
        
        /// <summary>
        /// Token
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Token", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Token { get; set; }
        
        /// <summary>
        /// ExternalToken
        /// </summary>
        [Newtonsoft.Json.JsonProperty("ExternalToken", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ExternalToken { get; set; }
    
    }
}
