using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
#pragma warning disable 108 // Hides inherited member.
#pragma warning disable 472 // Null check returns false for non-nullable types.
#pragma warning disable 612 // Use of obsolete member.
#pragma warning disable 1573 // Parameter has no matching param tag in the XML comment.
#pragma warning disable 1591
namespace ZENVELIX.Service.NSwag
{
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public partial class KontoinformationModel : DefaultModel
	{
		[Newtonsoft.Json.JsonProperty("Meldung", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Meldung { get; set; }
	
		[Newtonsoft.Json.JsonProperty("Sortierung", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? Sortierung { get; set; }
	
		[Newtonsoft.Json.JsonProperty("KontoType", Required = Newtonsoft.Json.Required.Always)]
		public KontoinformationKontoTypeEnum KontoType { get; set; }
	
		[Newtonsoft.Json.JsonProperty("RefIdZeitkonto", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid? RefIdZeitkonto { get; set; }
	
		[Newtonsoft.Json.JsonProperty("RefNameZeitkonto", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string RefNameZeitkonto { get; set; }
	
		[Newtonsoft.Json.JsonProperty("ZeitkontoWertermittlung", Required = Newtonsoft.Json.Required.Always)]
		public KontoinformationZeitkontoWertermittlungEnum ZeitkontoWertermittlung { get; set; }
	
		[Newtonsoft.Json.JsonProperty("IsActive", Required = Newtonsoft.Json.Required.Always)]
		public bool IsActive { get; set; }
	
		[Newtonsoft.Json.JsonProperty("IsInTeamansicht", Required = Newtonsoft.Json.Required.Always)]
		public bool IsInTeamansicht { get; set; }
	
		[Newtonsoft.Json.JsonProperty("IsInZeiterfassungsgeraet", Required = Newtonsoft.Json.Required.Always)]
		public bool IsInZeiterfassungsgeraet { get; set; }
	
		[Newtonsoft.Json.JsonProperty("Urlaubskonto", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public KontoinformationUrlaubskontoEnum? Urlaubskonto { get; set; }
	
		[Newtonsoft.Json.JsonProperty("Erklaerung", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Erklaerung { get; set; }
	
		[Newtonsoft.Json.JsonProperty("Mitarbeiterkategorien", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<string> Mitarbeiterkategorien { get; set; }
	
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public partial class KontoinformationMitarbeiterModel 
	{
		[Newtonsoft.Json.JsonProperty("Kontoinformation", Required = Newtonsoft.Json.Required.Always)]
		public System.Guid Kontoinformation { get; set; }
	
		[Newtonsoft.Json.JsonProperty("Wert", Required = Newtonsoft.Json.Required.Always)]
		public decimal Wert { get; set; }
	
		[Newtonsoft.Json.JsonProperty("Einheit", Required = Newtonsoft.Json.Required.Always)]
		public ZeitkontoEinheitEnum Einheit { get; set; }
	
		[Newtonsoft.Json.JsonProperty("Date", Required = Newtonsoft.Json.Required.Always)]
		public System.DateTime Date { get; set; }
	
		[Newtonsoft.Json.JsonProperty("Sortierung", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? Sortierung { get; set; }
	
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public partial class KontoinformationMitarbeiterkategorieModel : DefaultModel
	{
		[Newtonsoft.Json.JsonProperty("RefIdKontoinformation", Required = Newtonsoft.Json.Required.Always)]
		public System.Guid RefIdKontoinformation { get; set; }
	
		[Newtonsoft.Json.JsonProperty("RefIdMitarbeiterkategorie", Required = Newtonsoft.Json.Required.Always)]
		public System.Guid RefIdMitarbeiterkategorie { get; set; }
	
		[Newtonsoft.Json.JsonProperty("RefNameMitarbeiterkategorie", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string RefNameMitarbeiterkategorie { get; set; }
	
		[Newtonsoft.Json.JsonProperty("RefKuerzelMitarbeiterkategorie", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string RefKuerzelMitarbeiterkategorie { get; set; }
	
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public partial class KontoinformationMitarbeiterkategorieUebersichtModel 
	{
		[Newtonsoft.Json.JsonProperty("RefIdKontoinformation", Required = Newtonsoft.Json.Required.Always)]
		public System.Guid RefIdKontoinformation { get; set; }
	
		[Newtonsoft.Json.JsonProperty("AssignedMitarbeiterkategorien", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<KontoinformationMitarbeiterkategorieModel> AssignedMitarbeiterkategorien { get; set; }
	
		[Newtonsoft.Json.JsonProperty("KontoinformationMeldung", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string KontoinformationMeldung { get; set; }
	
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public partial class KontoinformationMitarbeiterkategorieAssignUebersichtModel 
	{
		[Newtonsoft.Json.JsonProperty("RefIdKontoinformation", Required = Newtonsoft.Json.Required.Always)]
		public System.Guid RefIdKontoinformation { get; set; }
	
		[Newtonsoft.Json.JsonProperty("AvailableMitarbeiterkategorien", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<MitarbeiterkategorieModel> AvailableMitarbeiterkategorien { get; set; }
	
		[Newtonsoft.Json.JsonProperty("KontoinformationMeldung", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string KontoinformationMeldung { get; set; }
	
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public partial class KorrekturbedarfModel 
	{
		[Newtonsoft.Json.JsonProperty("AnzeigeName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string AnzeigeName { get; set; }
	
		[Newtonsoft.Json.JsonProperty("EreignisIntervallFehlerType", Required = Newtonsoft.Json.Required.Always)]
		public EreignisIntervallFehlerTypeEnum EreignisIntervallFehlerType { get; set; }
	
		[Newtonsoft.Json.JsonProperty("RefIdMitarbeiter", Required = Newtonsoft.Json.Required.Always)]
		public System.Guid RefIdMitarbeiter { get; set; }
	
		[Newtonsoft.Json.JsonProperty("Personengruppen", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Personengruppen { get; set; }
	
		[Newtonsoft.Json.JsonProperty("Datum", Required = Newtonsoft.Json.Required.Always)]
		public System.DateTime Datum { get; set; }
	
		[Newtonsoft.Json.JsonProperty("RefIdKorrekturbedarfsmeldung", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid? RefIdKorrekturbedarfsmeldung { get; set; }
	
		[Newtonsoft.Json.JsonProperty("Korrekturbedarfsmeldung", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Korrekturbedarfsmeldung { get; set; }
	
		[Newtonsoft.Json.JsonProperty("IsQuittiert", Required = Newtonsoft.Json.Required.Always)]
		public bool IsQuittiert { get; set; }
	
		[Newtonsoft.Json.JsonProperty("Comment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Comment { get; set; }
	
		[Newtonsoft.Json.JsonProperty("IsQuittierbar", Required = Newtonsoft.Json.Required.Always)]
		public bool IsQuittierbar { get; set; }
	
		[Newtonsoft.Json.JsonProperty("IsKommentierbar", Required = Newtonsoft.Json.Required.Always)]
		public bool IsKommentierbar { get; set; }
	
		[Newtonsoft.Json.JsonProperty("IsTagesansichtWaehlbar", Required = Newtonsoft.Json.Required.Always)]
		public bool IsTagesansichtWaehlbar { get; set; }
	
		[Newtonsoft.Json.JsonProperty("IsArbeitskalenderWaehlbar", Required = Newtonsoft.Json.Required.Always)]
		public bool IsArbeitskalenderWaehlbar { get; set; }
	
		[Newtonsoft.Json.JsonProperty("ArbeitskalenderSymbol", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string ArbeitskalenderSymbol { get; set; }
	
		[Newtonsoft.Json.JsonProperty("ArbeitskalenderName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string ArbeitskalenderName { get; set; }
	
		[Newtonsoft.Json.JsonProperty("ArbeitskalenderFarbeHintergrund", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string ArbeitskalenderFarbeHintergrund { get; set; }
	
		[Newtonsoft.Json.JsonProperty("RefIdKalendereintrag", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid? RefIdKalendereintrag { get; set; }
	
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public partial class KorrekturbedarfUebersichtModel 
	{
		[Newtonsoft.Json.JsonProperty("Mitarbeiter", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<MitarbeiterModel> Mitarbeiter { get; set; }
	
		[Newtonsoft.Json.JsonProperty("CurrentUserMitarbeiter", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid? CurrentUserMitarbeiter { get; set; }
	
		[Newtonsoft.Json.JsonProperty("CurrentUserMitarbeitergruppen", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<MitarbeitergruppeModel> CurrentUserMitarbeitergruppen { get; set; }
	
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public partial class ComputeKorrekturbedarfRequestModel 
	{
		[Newtonsoft.Json.JsonProperty("PersonToken", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string PersonToken { get; set; }
	
		[Newtonsoft.Json.JsonProperty("Von", Required = Newtonsoft.Json.Required.Always)]
		public System.DateTime Von { get; set; }
	
		[Newtonsoft.Json.JsonProperty("Bis", Required = Newtonsoft.Json.Required.Always)]
		public System.DateTime Bis { get; set; }
	
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public partial class KorrekturbedarfsmeldungModel : DefaultModel
	{
		[Newtonsoft.Json.JsonProperty("Meldung", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Meldung { get; set; }
	
		[Newtonsoft.Json.JsonProperty("IsTagesansichtWaehlbar", Required = Newtonsoft.Json.Required.Always)]
		public bool IsTagesansichtWaehlbar { get; set; }
	
		[Newtonsoft.Json.JsonProperty("IsArbeitskalenderEintragWaehlbar", Required = Newtonsoft.Json.Required.Always)]
		public bool IsArbeitskalenderEintragWaehlbar { get; set; }
	
		[Newtonsoft.Json.JsonProperty("IsQuittierbar", Required = Newtonsoft.Json.Required.Always)]
		public bool IsQuittierbar { get; set; }
	
		[Newtonsoft.Json.JsonProperty("IsKommentierbar", Required = Newtonsoft.Json.Required.Always)]
		public bool IsKommentierbar { get; set; }
	
		[Newtonsoft.Json.JsonProperty("IsMeldungHeute", Required = Newtonsoft.Json.Required.Always)]
		public bool IsMeldungHeute { get; set; }
	
		[Newtonsoft.Json.JsonProperty("IsActive", Required = Newtonsoft.Json.Required.Always)]
		public bool IsActive { get; set; }
	
		[Newtonsoft.Json.JsonProperty("Ausdruck", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Ausdruck { get; set; }
	
		[Newtonsoft.Json.JsonProperty("Anwendungstag", Required = Newtonsoft.Json.Required.Always)]
		public KorrekturbedarfsmeldungAnwendungstagEnum Anwendungstag { get; set; }
	
		[Newtonsoft.Json.JsonProperty("Mitarbeiterkategorien", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<string> Mitarbeiterkategorien { get; set; }
	
		[Newtonsoft.Json.JsonProperty("IsStandard", Required = Newtonsoft.Json.Required.Always)]
		public bool IsStandard { get; set; }
	
		[Newtonsoft.Json.JsonProperty("VerhindertMonatsabschluss", Required = Newtonsoft.Json.Required.Always)]
		public bool VerhindertMonatsabschluss { get; set; }
	
		[Newtonsoft.Json.JsonProperty("FehlerType", Required = Newtonsoft.Json.Required.Always)]
		public EreignisIntervallFehlerTypeEnum FehlerType { get; set; }
	
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public partial class StandardKorrekturbedarfsmeldungModel : DefaultModel
	{
		[Newtonsoft.Json.JsonProperty("FehlerType", Required = Newtonsoft.Json.Required.Always)]
		public EreignisIntervallFehlerTypeEnum FehlerType { get; set; }
	
		[Newtonsoft.Json.JsonProperty("Name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Name { get; set; }
	
		[Newtonsoft.Json.JsonProperty("AnzeigeName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string AnzeigeName { get; set; }
	
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public partial class KorrekturbedarfsmeldungQuittierungModel : DefaultModel
	{
		[Newtonsoft.Json.JsonProperty("RefIdMitarbeiter", Required = Newtonsoft.Json.Required.Always)]
		public System.Guid RefIdMitarbeiter { get; set; }
	
		[Newtonsoft.Json.JsonProperty("TagDate", Required = Newtonsoft.Json.Required.Always)]
		public System.DateTime TagDate { get; set; }
	
		[Newtonsoft.Json.JsonProperty("RefIdKorrekturbedarfsmeldung", Required = Newtonsoft.Json.Required.Always)]
		public System.Guid RefIdKorrekturbedarfsmeldung { get; set; }
	
		[Newtonsoft.Json.JsonProperty("IsQuittiert", Required = Newtonsoft.Json.Required.Always)]
		public bool IsQuittiert { get; set; }
	
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public partial class KorrekturbedarfsmeldungMitarbeiterkategorieModel : DefaultModel
	{
		[Newtonsoft.Json.JsonProperty("RefIdKorrekturbedarfsmeldung", Required = Newtonsoft.Json.Required.Always)]
		public System.Guid RefIdKorrekturbedarfsmeldung { get; set; }
	
		[Newtonsoft.Json.JsonProperty("RefMeldungKorrekturbedarfsmeldung", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string RefMeldungKorrekturbedarfsmeldung { get; set; }
	
		[Newtonsoft.Json.JsonProperty("RefIdMitarbeiterkategorie", Required = Newtonsoft.Json.Required.Always)]
		public System.Guid RefIdMitarbeiterkategorie { get; set; }
	
		[Newtonsoft.Json.JsonProperty("RefNameMitarbeiterkategorie", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string RefNameMitarbeiterkategorie { get; set; }
	
		[Newtonsoft.Json.JsonProperty("RefKuerzelMitarbeiterkategorie", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string RefKuerzelMitarbeiterkategorie { get; set; }
	
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public partial class KorrekturbedarfsmeldungMitarbeiterkategorieUebersichtModel 
	{
		[Newtonsoft.Json.JsonProperty("KorrekturbedarfsmeldungModel", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public KorrekturbedarfsmeldungModel KorrekturbedarfsmeldungModel { get; set; }
	
		[Newtonsoft.Json.JsonProperty("KorrekturbedarfsmeldungMitarbeiterkategorieModels", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<KorrekturbedarfsmeldungMitarbeiterkategorieModel> KorrekturbedarfsmeldungMitarbeiterkategorieModels { get; set; }
	
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public partial class KorrekturbedarfsmeldungMitarbeiterkategorieAssignUebersichtModel 
	{
		[Newtonsoft.Json.JsonProperty("KorrekturbedarfsmeldungModel", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public KorrekturbedarfsmeldungModel KorrekturbedarfsmeldungModel { get; set; }
	
		[Newtonsoft.Json.JsonProperty("AvailableMitarbeiterkategorieModels", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<MitarbeiterkategorieModel> AvailableMitarbeiterkategorieModels { get; set; }
	
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public partial class LeistungserfassungBuchungenUebersichtModel 
	{
		[Newtonsoft.Json.JsonProperty("CurrentUserMitarbeiterId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid? CurrentUserMitarbeiterId { get; set; }
	
		[Newtonsoft.Json.JsonProperty("Aktionsets", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<AktionsetModel> Aktionsets { get; set; }
	
		[Newtonsoft.Json.JsonProperty("Buchungen", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<LeistungserfassungBuchungModel> Buchungen { get; set; }
	
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public partial class LeistungserfassungBuchungModel : LeistungserfassungLeistungModel
	{
		[Newtonsoft.Json.JsonProperty("Zeitstempel", Required = Newtonsoft.Json.Required.Always)]
		public System.DateTime Zeitstempel { get; set; }
	
		[Newtonsoft.Json.JsonProperty("EreignisType", Required = Newtonsoft.Json.Required.Always)]
		public BuchungsTypeEnum EreignisType { get; set; }
	
		[Newtonsoft.Json.JsonProperty("EreignisAnzeigeName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string EreignisAnzeigeName { get; set; }
	
		[Newtonsoft.Json.JsonProperty("AusserRahmenDauer", Required = Newtonsoft.Json.Required.Always)]
		public int AusserRahmenDauer { get; set; }
	
		[Newtonsoft.Json.JsonProperty("ZuschlagDauer", Required = Newtonsoft.Json.Required.Always)]
		public int ZuschlagDauer { get; set; }
	
		[Newtonsoft.Json.JsonProperty("RohDauer", Required = Newtonsoft.Json.Required.Always)]
		public int RohDauer { get; set; }
	
	}

}

#pragma warning restore  108
#pragma warning restore  114
#pragma warning restore  472
#pragma warning restore  612
#pragma warning restore 1573
#pragma warning restore 1591
