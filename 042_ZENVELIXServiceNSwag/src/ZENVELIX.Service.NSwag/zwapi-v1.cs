namespace ZENVELIX.Service.NSwag
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class ArbeitsKalenderDataTableIntervallModel : ZENVELIX.Service.NSwag.ArbeitsKalenderDataTableCellModel
	{
        [Newtonsoft.Json.JsonProperty("IntervallVon", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? IntervallVon { get; set; }
        
        [Newtonsoft.Json.JsonProperty("IntervallBis", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? IntervallBis { get; set; }
        
        [Newtonsoft.Json.JsonProperty("RefIdDienstEinteilung", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? RefIdDienstEinteilung { get; set; }
        
        [Newtonsoft.Json.JsonProperty("RefIdIntervall", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? RefIdIntervall { get; set; }
        
        [Newtonsoft.Json.JsonProperty("Type", Required = Newtonsoft.Json.Required.Always)]
        public ArbeitskalenderIntervallTypeEnum Type { get; set; }

	}

}

namespace ZENVELIX.Service.NSwag
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class DataTableModel
	{
        [Newtonsoft.Json.JsonProperty("draw", Required = Newtonsoft.Json.Required.Always)]
        public int Draw { get; set; }
        
        [Newtonsoft.Json.JsonProperty("recordsTotal", Required = Newtonsoft.Json.Required.Always)]
        public int RecordsTotal { get; set; }
        
        [Newtonsoft.Json.JsonProperty("recordsFiltered", Required = Newtonsoft.Json.Required.Always)]
        public int RecordsFiltered { get; set; }

	}

}

namespace ZENVELIX.Service.NSwag
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class ArbeitsKalenderDataTableRequestModel : ZENVELIX.Service.NSwag.DataTableRequestModel
	{
        [Newtonsoft.Json.JsonProperty("selectedDateVon", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime SelectedDateVon { get; set; }
        
        [Newtonsoft.Json.JsonProperty("selectedDateBis", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime SelectedDateBis { get; set; }
        
        [Newtonsoft.Json.JsonProperty("selectedMitarbeiterGruppe", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SelectedMitarbeiterGruppe { get; set; }
        
        [Newtonsoft.Json.JsonProperty("SelectedWochenmodellAnzeigen", Required = Newtonsoft.Json.Required.Always)]
        public bool SelectedWochenmodellAnzeigen { get; set; }
        
        [Newtonsoft.Json.JsonProperty("SelectedZeitenAnzeigen", Required = Newtonsoft.Json.Required.Always)]
        public bool SelectedZeitenAnzeigen { get; set; }
        
        [Newtonsoft.Json.JsonProperty("isMitWaehlbarenMitarbeitern", Required = Newtonsoft.Json.Required.Always)]
        public bool IsMitWaehlbarenMitarbeitern { get; set; }
        
        [Newtonsoft.Json.JsonProperty("isPersoenlich", Required = Newtonsoft.Json.Required.Always)]
        public bool IsPersoenlich { get; set; }
        
        [Newtonsoft.Json.JsonProperty("isMitAllenMitarbeitern", Required = Newtonsoft.Json.Required.Always)]
        public bool IsMitAllenMitarbeitern { get; set; }
        
        [Newtonsoft.Json.JsonProperty("isMitFehlzeitDetailsAndere", Required = Newtonsoft.Json.Required.Always)]
        public bool IsMitFehlzeitDetailsAndere { get; set; }
        
        [Newtonsoft.Json.JsonProperty("SecurityRoleTokenForFehlzeitDetails", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SecurityRoleTokenForFehlzeitDetails { get; set; }
        
        [Newtonsoft.Json.JsonProperty("SecurityRoleTokenForGruppen", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SecurityRoleTokenForGruppen { get; set; }
        
        [Newtonsoft.Json.JsonProperty("isSaldoGesternSpalteSehen", Required = Newtonsoft.Json.Required.Always)]
        public bool IsSaldoGesternSpalteSehen { get; set; }
        
        [Newtonsoft.Json.JsonProperty("IsWochenmodellSpalteSehen", Required = Newtonsoft.Json.Required.Always)]
        public bool IsWochenmodellSpalteSehen { get; set; }
        
        [Newtonsoft.Json.JsonProperty("IsSaldoTotalSpalteSehen", Required = Newtonsoft.Json.Required.Always)]
        public bool IsSaldoTotalSpalteSehen { get; set; }
        
        [Newtonsoft.Json.JsonProperty("IsSaldoTotalMonatSpalteSehen", Required = Newtonsoft.Json.Required.Always)]
        public bool IsSaldoTotalMonatSpalteSehen { get; set; }
        
        [Newtonsoft.Json.JsonProperty("IsPlansaldoMonatSpalteSehen", Required = Newtonsoft.Json.Required.Always)]
        public bool IsPlansaldoMonatSpalteSehen { get; set; }
        
        [Newtonsoft.Json.JsonProperty("SaldoMonatDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime? SaldoMonatDate { get; set; }
        
        [Newtonsoft.Json.JsonProperty("IsWochenansicht", Required = Newtonsoft.Json.Required.Always)]
        public bool IsWochenansicht { get; set; }
        
        [Newtonsoft.Json.JsonProperty("SelectedAnsicht", Required = Newtonsoft.Json.Required.Always)]
        public ArbeitskalenderAnsichtEnum SelectedAnsicht { get; set; }

	}

}

namespace ZENVELIX.Service.NSwag
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class DataTableRequestModel
	{
        [Newtonsoft.Json.JsonProperty("draw", Required = Newtonsoft.Json.Required.Always)]
        public int Draw { get; set; }
        
        [Newtonsoft.Json.JsonProperty("start", Required = Newtonsoft.Json.Required.Always)]
        public int Start { get; set; }
        
        [Newtonsoft.Json.JsonProperty("length", Required = Newtonsoft.Json.Required.Always)]
        public int Length { get; set; }
        
        [Newtonsoft.Json.JsonProperty("columns", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<ZENVELIX.Service.NSwag.DataTableColumnModel> Columns { get; set; }
        
        [Newtonsoft.Json.JsonProperty("search", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ZENVELIX.Service.NSwag.DataTableSearchModel Search { get; set; }
        
        [Newtonsoft.Json.JsonProperty("order", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<ZENVELIX.Service.NSwag.DataTableOrderModel> Order { get; set; }

	}

}

namespace ZENVELIX.Service.NSwag
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class DataTableColumnModel
	{
        [Newtonsoft.Json.JsonProperty("data", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Data { get; set; }
        
        [Newtonsoft.Json.JsonProperty("name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name { get; set; }
        
        [Newtonsoft.Json.JsonProperty("searchable", Required = Newtonsoft.Json.Required.Always)]
        public bool Searchable { get; set; }
        
        [Newtonsoft.Json.JsonProperty("orderable", Required = Newtonsoft.Json.Required.Always)]
        public bool Orderable { get; set; }
        
        [Newtonsoft.Json.JsonProperty("search", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ZENVELIX.Service.NSwag.DataTableSearchModel Search { get; set; }

	}

}

namespace ZENVELIX.Service.NSwag
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class DataTableSearchModel
	{
        [Newtonsoft.Json.JsonProperty("value", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Value { get; set; }
        
        [Newtonsoft.Json.JsonProperty("regex", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Regex { get; set; }

	}

}

namespace ZENVELIX.Service.NSwag
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class DataTableOrderModel
	{
        [Newtonsoft.Json.JsonProperty("column", Required = Newtonsoft.Json.Required.Always)]
        public int Column { get; set; }
        
        [Newtonsoft.Json.JsonProperty("dir", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Dir { get; set; }

	}

}

namespace ZENVELIX.Service.NSwag
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class ArbeitsKalenderEintragCreateDataModel
	{
        [Newtonsoft.Json.JsonProperty("Datenhaltung", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ZENVELIX.Service.NSwag.DatenhaltungModel Datenhaltung { get; set; }
        
        [Newtonsoft.Json.JsonProperty("Mitarbeiter", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ZENVELIX.Service.NSwag.MitarbeiterModel Mitarbeiter { get; set; }
        
        [Newtonsoft.Json.JsonProperty("FehlzeitArten", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<ZENVELIX.Service.NSwag.FehlzeitArtModel> FehlzeitArten { get; set; }
        
        [Newtonsoft.Json.JsonProperty("Tagesmodelle", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<ZENVELIX.Service.NSwag.TagesmodellModel> Tagesmodelle { get; set; }
        
        [Newtonsoft.Json.JsonProperty("VertreterAuswahl", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<ZENVELIX.Service.NSwag.MitarbeiterModel> VertreterAuswahl { get; set; }

	}

}

namespace ZENVELIX.Service.NSwag
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class DatenhaltungModel : ZENVELIX.Service.NSwag.DefaultModel
	{
        [Newtonsoft.Json.JsonProperty("StartDate", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime StartDate { get; set; }
        
        [Newtonsoft.Json.JsonProperty("AbgeschlossenBisDate", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime AbgeschlossenBisDate { get; set; }
        
        [Newtonsoft.Json.JsonProperty("StartDateMin", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime StartDateMin { get; set; }
        
        [Newtonsoft.Json.JsonProperty("StartDateMax", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime StartDateMax { get; set; }
        
        [Newtonsoft.Json.JsonProperty("AbgeschlossenBisDateDefault", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime AbgeschlossenBisDateDefault { get; set; }
        
        [Newtonsoft.Json.JsonProperty("AbgeschlossenBisDateMin", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime AbgeschlossenBisDateMin { get; set; }
        
        [Newtonsoft.Json.JsonProperty("AbgeschlossenBisDateMax", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime AbgeschlossenBisDateMax { get; set; }
        
        [Newtonsoft.Json.JsonProperty("MitarbeiterDatenhaltungAbschliessenMessage", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MitarbeiterDatenhaltungAbschliessenMessage { get; set; }

	}

}

namespace ZENVELIX.Service.NSwag
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class FehlzeitArtModel : ZENVELIX.Service.NSwag.DefaultModel
	{
        [Newtonsoft.Json.JsonProperty("Name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name { get; set; }
        
        [Newtonsoft.Json.JsonProperty("Symbol", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Symbol { get; set; }
        
        [Newtonsoft.Json.JsonProperty("FarbeVordergrund", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FarbeVordergrund { get; set; }
        
        [Newtonsoft.Json.JsonProperty("FarbeHintergrund", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FarbeHintergrund { get; set; }
        
        [Newtonsoft.Json.JsonProperty("FreieTageVerplanen", Required = Newtonsoft.Json.Required.Always)]
        public bool FreieTageVerplanen { get; set; }
        
        [Newtonsoft.Json.JsonProperty("SollBerechnungsTyp", Required = Newtonsoft.Json.Required.Always)]
        public FehlzeitSollBerechnungsTypEnum SollBerechnungsTyp { get; set; }
        
        [Newtonsoft.Json.JsonProperty("BasisLohnfortzahlung", Required = Newtonsoft.Json.Required.Always)]
        public FehlzeitArtBasisLohnfortzahlungEnum BasisLohnfortzahlung { get; set; }
        
        [Newtonsoft.Json.JsonProperty("KalenderEintragbarkeit", Required = Newtonsoft.Json.Required.Always)]
        public FehlzeitArtKalenderEintragbarkeitEnum KalenderEintragbarkeit { get; set; }
        
        [Newtonsoft.Json.JsonProperty("AuswaehlbarVon", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime? AuswaehlbarVon { get; set; }
        
        [Newtonsoft.Json.JsonProperty("AuswaehlbarBis", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime? AuswaehlbarBis { get; set; }
        
        [Newtonsoft.Json.JsonProperty("IsReadOnly", Required = Newtonsoft.Json.Required.Always)]
        public bool IsReadOnly { get; set; }
        
        [Newtonsoft.Json.JsonProperty("OrderKey", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? OrderKey { get; set; }
        
        [Newtonsoft.Json.JsonProperty("IsBeantragbar", Required = Newtonsoft.Json.Required.Always)]
        public bool IsBeantragbar { get; set; }
        
        [Newtonsoft.Json.JsonProperty("RefIdZeitkonto", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? RefIdZeitkonto { get; set; }
        
        [Newtonsoft.Json.JsonProperty("Faktor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? Faktor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("BuchungenWirksam", Required = Newtonsoft.Json.Required.Always)]
        public bool BuchungenWirksam { get; set; }
        
        [Newtonsoft.Json.JsonProperty("IsWaehlbarInZuschlagprofil", Required = Newtonsoft.Json.Required.Always)]
        public bool IsWaehlbarInZuschlagprofil { get; set; }
        
        [Newtonsoft.Json.JsonProperty("Verbuchungsregeln", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Verbuchungsregeln { get; set; }
        
        [Newtonsoft.Json.JsonProperty("ExternalToken", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ExternalToken { get; set; }
        
        [Newtonsoft.Json.JsonProperty("BeantragungMitVertreter", Required = Newtonsoft.Json.Required.Always)]
        public bool BeantragungMitVertreter { get; set; }
        
        [Newtonsoft.Json.JsonProperty("FehlzeitArtToken", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FehlzeitArtToken { get; set; }
        
        [Newtonsoft.Json.JsonProperty("Mitarbeiterkategorien", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<ZENVELIX.Service.NSwag.FehlzeitArtMitarbeiterkategorieModel> Mitarbeiterkategorien { get; set; }
        
        [Newtonsoft.Json.JsonProperty("IsUsed", Required = Newtonsoft.Json.Required.Always)]
        public bool IsUsed { get; set; }

	}

}

namespace ZENVELIX.Service.NSwag
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class FehlzeitArtMitarbeiterkategorieModel : ZENVELIX.Service.NSwag.DefaultModel
	{
        [Newtonsoft.Json.JsonProperty("RefIdFehlzeitArt", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdFehlzeitArt { get; set; }
        
        [Newtonsoft.Json.JsonProperty("RefIdMitarbeiterkategorie", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdMitarbeiterkategorie { get; set; }
        
        [Newtonsoft.Json.JsonProperty("RefNameMitarbeiterkategorie", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameMitarbeiterkategorie { get; set; }
        
        [Newtonsoft.Json.JsonProperty("RefKuerzelMitarbeiterkategorie", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefKuerzelMitarbeiterkategorie { get; set; }

	}

}

namespace ZENVELIX.Service.NSwag
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class TagesmodellModel : ZENVELIX.Service.NSwag.DefaultModel
	{
        [Newtonsoft.Json.JsonProperty("Name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name { get; set; }
        
        [Newtonsoft.Json.JsonProperty("Symbol", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Symbol { get; set; }
        
        [Newtonsoft.Json.JsonProperty("RahmenzeitText", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RahmenzeitText { get; set; }
        
        [Newtonsoft.Json.JsonProperty("IsInUse", Required = Newtonsoft.Json.Required.Always)]
        public bool IsInUse { get; set; }
        
        [Newtonsoft.Json.JsonProperty("FarbeHintergrund", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FarbeHintergrund { get; set; }
        
        [Newtonsoft.Json.JsonProperty("AuswaehlbarVon", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime? AuswaehlbarVon { get; set; }
        
        [Newtonsoft.Json.JsonProperty("AuswaehlbarBis", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime? AuswaehlbarBis { get; set; }
        
        [Newtonsoft.Json.JsonProperty("IsArbeitsfrei", Required = Newtonsoft.Json.Required.Always)]
        public bool IsArbeitsfrei { get; set; }
        
        [Newtonsoft.Json.JsonProperty("OrderKey", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? OrderKey { get; set; }
        
        [Newtonsoft.Json.JsonProperty("IsBeantragbar", Required = Newtonsoft.Json.Required.Always)]
        public bool IsBeantragbar { get; set; }
        
        [Newtonsoft.Json.JsonProperty("TagesmodellToken", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string TagesmodellToken { get; set; }
        
        [Newtonsoft.Json.JsonProperty("InAnwesenheitDarstellen", Required = Newtonsoft.Json.Required.Always)]
        public bool InAnwesenheitDarstellen { get; set; }
        
        [Newtonsoft.Json.JsonProperty("PlanzeitAlsDienstEintragen", Required = Newtonsoft.Json.Required.Always)]
        public bool PlanzeitAlsDienstEintragen { get; set; }
        
        [Newtonsoft.Json.JsonProperty("ExternalToken", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ExternalToken { get; set; }
        
        [Newtonsoft.Json.JsonProperty("Mitarbeiterkategorien", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<ZENVELIX.Service.NSwag.TagesmodellMitarbeiterkategorieModel> Mitarbeiterkategorien { get; set; }

	}

}

namespace ZENVELIX.Service.NSwag
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class TagesmodellMitarbeiterkategorieModel : ZENVELIX.Service.NSwag.DefaultModel
	{
        [Newtonsoft.Json.JsonProperty("RefIdTagesmodell", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdTagesmodell { get; set; }
        
        [Newtonsoft.Json.JsonProperty("RefIdMitarbeiterkategorie", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdMitarbeiterkategorie { get; set; }
        
        [Newtonsoft.Json.JsonProperty("RefNameMitarbeiterkategorie", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameMitarbeiterkategorie { get; set; }
        
        [Newtonsoft.Json.JsonProperty("RefKuerzelMitarbeiterkategorie", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefKuerzelMitarbeiterkategorie { get; set; }

	}

}

namespace ZENVELIX.Service.NSwag
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class ArbeitsKalenderEintragModel : ZENVELIX.Service.NSwag.DefaultModel
	{
        [Newtonsoft.Json.JsonProperty("RefIdMitarbeiter", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdMitarbeiter { get; set; }
        
        [Newtonsoft.Json.JsonProperty("DatumVon", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime DatumVon { get; set; }
        
        [Newtonsoft.Json.JsonProperty("DatumBis", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime DatumBis { get; set; }
        
        [Newtonsoft.Json.JsonProperty("IsDeleted", Required = Newtonsoft.Json.Required.Always)]
        public bool IsDeleted { get; set; }
        
        [Newtonsoft.Json.JsonProperty("EintragType", Required = Newtonsoft.Json.Required.Always)]
        public KalenderEintragTypeEnum EintragType { get; set; }
        
        [Newtonsoft.Json.JsonProperty("RefIdFehlzeitArt", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? RefIdFehlzeitArt { get; set; }
        
        [Newtonsoft.Json.JsonProperty("RefIdTagesmodell", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? RefIdTagesmodell { get; set; }
        
        [Newtonsoft.Json.JsonProperty("IsFreieTageVerplanen", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsFreieTageVerplanen { get; set; }
        
        [Newtonsoft.Json.JsonProperty("IsFehlzeitenVerplanen", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsFehlzeitenVerplanen { get; set; }
        
        [Newtonsoft.Json.JsonProperty("IsModelReadOnly", Required = Newtonsoft.Json.Required.Always)]
        public bool IsModelReadOnly { get; set; }

	}

}
