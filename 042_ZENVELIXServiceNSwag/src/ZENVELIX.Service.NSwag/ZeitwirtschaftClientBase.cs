/*
 * Describes the JSON payloads exchanged with the service for team views, day-model assignments of
 * rounding and surcharge profiles, time-account bookings and holiday-entitlement corrections, as
 * property bags with no behavior. Newtonsoft.Json maps each property to a JSON key spelled exactly
 * like its C# name. Every non-nullable Guid, DateTime, decimal, int, bool and enum member is
 * marked Required.Always, so deserializing a document that lacks one throws. Every reference or
 * nullable member uses Required.Default with NullValueHandling.Ignore and is left out of the
 * output when null. Overview types hold collections of item types, and the edit types extend an
 * item type with the create fields.
 */
namespace ZENVELIX.Service.NSwag
{
    using System = global::System;

	/// <summary>
	/// TagesmodellMitarbeiterkategorieUebersichtModel.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class TagesmodellMitarbeiterkategorieUebersichtModel 
	{
		/// <summary>
		/// Optional; when null the key is omitted on write, and a JSON null on read is skipped,
		/// leaving the property at its current value.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("RefNameTagesmodell", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string RefNameTagesmodell { get; set; }

		/// <summary>
		/// Holds TagesmodellMitarbeiterkategorieModel items; the assign overview below lists plain
		/// MitarbeiterkategorieModel entries instead, so the two collections are not
		/// interchangeable.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("AssignedMitarbeiterkategorien", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public global::System.Collections.Generic.ICollection<TagesmodellMitarbeiterkategorieModel> AssignedMitarbeiterkategorien { get; set; }
	}

	/// <summary>
	/// TagesmodellMitarbeiterkategorieAssignUebersichtModel.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class TagesmodellMitarbeiterkategorieAssignUebersichtModel 
	{
		/// <summary>
		/// A null collection omits the key entirely, while an empty one is written as an empty JSON
		/// array, so the receiver can tell "not sent" from "none".
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("AvailableMitarbeiterkategorien", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public global::System.Collections.Generic.ICollection<MitarbeiterkategorieModel> AvailableMitarbeiterkategorien { get; set; }

		[global::Newtonsoft.Json.JsonProperty("RefNameTagesmodell", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string RefNameTagesmodell { get; set; }
	}

	/// <summary>
	/// TeamansichtModel.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class TeamansichtModel : DefaultModel 
	{
		/// <summary>
		/// Required.Always makes reading a row without this key throw. Because Guid is a value
		/// type, an unset instance still writes a value, so the required check never catches a
		/// forgotten assignment on the sending side.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("RefIdMitarbeiter", Required = global::Newtonsoft.Json.Required.Always)]
		public System.Guid RefIdMitarbeiter { get; set; }

		/// <summary>
		/// Nested object that is optional as a whole; when null the key is dropped and readers must
		/// handle its absence.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("MitarbeiterAnwesenheitModel", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public MitarbeiterAnwesenheitModel MitarbeiterAnwesenheitModel { get; set; }

		/// <summary>
		/// Nullable, so a missing count deserializes to null and stays distinct from an explicit 0;
		/// a null count is dropped from the output.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("OffeneAntraege", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? OffeneAntraege { get; set; }

		/// <summary>
		/// Must be present on read even when false; a bool cannot be null, so it is always written.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("IsFehlerhaft", Required = global::Newtonsoft.Json.Required.Always)]
		public bool IsFehlerhaft { get; set; }

		/// <summary>
		/// Unlike the collection members, this and the next three are single strings, so any list
		/// of categories or groups arrives in whatever textual form the service produces.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("Vertragssollmodell", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Vertragssollmodell { get; set; }

		[global::Newtonsoft.Json.JsonProperty("Wochenmodell", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Wochenmodell { get; set; }

		[global::Newtonsoft.Json.JsonProperty("Mitarbeiterkategorien", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Mitarbeiterkategorien { get; set; }

		[global::Newtonsoft.Json.JsonProperty("Mitarbeitergruppen", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Mitarbeitergruppen { get; set; }

		/// <summary>
		/// Also a string rather than a DateTime, so no date parsing happens during deserialization.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("Betriebszugehoerigkeit", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Betriebszugehoerigkeit { get; set; }

		/// <summary>
		/// Nullable here, unlike the required decimal of the same name in UrlaubsanspruchJahrModel,
		/// so a row may omit it and read back as null.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("Urlaubsanspruch", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public decimal? Urlaubsanspruch { get; set; }

		/// <summary>
		/// Hier stehen die Konten, die der user sehen darf
		/// (Urlaubskonten, Zeitkonten vom TimebutlerTreeType.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("TeamansichtKontoinformation", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public global::System.Collections.Generic.ICollection<TeamansichtKontoinformationModel> TeamansichtKontoinformation { get; set; }

		/// <summary>
		/// Three slots with identical optional handling; each is omitted independently when null.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("Infofeld1", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Infofeld1 { get; set; }

		[global::Newtonsoft.Json.JsonProperty("Infofeld2", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Infofeld2 { get; set; }

		[global::Newtonsoft.Json.JsonProperty("Infofeld3", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Infofeld3 { get; set; }
	}

	/// <summary>
	/// TeamansichtKontoinformationModel.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class TeamansichtKontoinformationModel 
	{
		/// <summary>
		/// Anzeige in ZW.Admin für MA-Übersicht
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("KontoType", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public KontoinformationKontoTypeEnum? KontoType { get; set; }

		/// <summary>
		/// Anzeige in ZW.Admin für MA-Übersicht
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("Urlaubskonto", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public KontoinformationUrlaubskontoEnum? Urlaubskonto { get; set; }

		/// <summary>
		/// Anzeige in ZW.Admin für MA-Übersicht
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("ZeitkontoName", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string ZeitkontoName { get; set; }

		/// <summary>
		/// Required even though KontoType, Urlaubskonto and ZeitkontoName are optional, so every
		/// account entry must carry a number, read together with Einheit below.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("Wert", Required = global::Newtonsoft.Json.Required.Always)]
		public decimal Wert { get; set; }

		/// <summary>
		/// Non-nullable enum with Required.Always; a document missing it fails to deserialize
		/// instead of falling back to the enum's default member.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("Einheit", Required = global::Newtonsoft.Json.Required.Always)]
		public ZeitkontoEinheitEnum Einheit { get; set; }
	}

	/// <summary>
	/// TeamansichtGetAllRequestModel.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class TeamansichtGetAllRequestModel 
	{
		/// <summary>
		/// Optional; null drops the key from the request body rather than sending a JSON null.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("MitarbeiterGruppe", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string MitarbeiterGruppe { get; set; }

		/// <summary>
		/// Both flags are required, and being bools they are always serialized, so a request built
		/// without setting them carries false for each.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("IsMitWaehlbarenMitarbeitern", Required = global::Newtonsoft.Json.Required.Always)]
		public bool IsMitWaehlbarenMitarbeitern { get; set; }

		[global::Newtonsoft.Json.JsonProperty("IsPersoenlich", Required = global::Newtonsoft.Json.Required.Always)]
		public bool IsPersoenlich { get; set; }
	}
}

namespace ZENVELIX.Service.NSwag
{
    using System = global::System;

	/// <summary>
	/// TagesmodellRundungsprofilModel.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class TagesmodellRundungsprofilModel : DefaultModel 
	{
		/// <summary>
		/// Required; together with RefIdRundungsprofil, GiltAb and IsModelReadOnly it forms the
		/// mandatory part of every item, which the edit model below inherits.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("RefIdTagesmodell", Required = global::Newtonsoft.Json.Required.Always)]
		public System.Guid RefIdTagesmodell { get; set; }

		/// <summary>
		/// Name and description fields are optional and only round-trip when non-null.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("RefNameTagesmodell", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string RefNameTagesmodell { get; set; }

		[global::Newtonsoft.Json.JsonProperty("RefIdRundungsprofil", Required = global::Newtonsoft.Json.Required.Always)]
		public System.Guid RefIdRundungsprofil { get; set; }

		[global::Newtonsoft.Json.JsonProperty("RundungsprofilName", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string RundungsprofilName { get; set; }

		[global::Newtonsoft.Json.JsonProperty("RundungsprofilDescription", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string RundungsprofilDescription { get; set; }

		/// <summary>
		/// Required; an unset DateTime is written with its default value rather than omitted. For
		/// example, a freshly constructed item serializes GiltAb as DateTime.MinValue, which the
		/// service receives as a real date.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("GiltAb", Required = global::Newtonsoft.Json.Required.Always)]
		public System.DateTime GiltAb { get; set; }

		/// <summary>
		/// Always written, false when never set.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("IsModelReadOnly", Required = global::Newtonsoft.Json.Required.Always)]
		public bool IsModelReadOnly { get; set; }
	}

	/// <summary>
	/// TagesmodellRundungsprofilUebersichtModel.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class TagesmodellRundungsprofilUebersichtModel 
	{
		[global::Newtonsoft.Json.JsonProperty("RefIdTagesmodell", Required = global::Newtonsoft.Json.Required.Always)]
		public System.Guid RefIdTagesmodell { get; set; }

		[global::Newtonsoft.Json.JsonProperty("RefNameTagesmodell", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string RefNameTagesmodell { get; set; }

		/// <summary>
		/// Each entry carries its own required day-model reference, rounding-profile id and GiltAb,
		/// so one malformed entry makes the whole overview fail to deserialize.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("RundungsprofilModels", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public global::System.Collections.Generic.ICollection<TagesmodellRundungsprofilModel> RundungsprofilModels { get; set; }
	}

	/// <summary>
	/// TagesmodellRundungsprofilCreateModel.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class TagesmodellRundungsprofilCreateModel 
	{
		/// <summary>
		/// Unlike the item model, this create type derives from nothing, so it carries no
		/// DefaultModel properties.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("RefIdTagesmodell", Required = global::Newtonsoft.Json.Required.Always)]
		public System.Guid RefIdTagesmodell { get; set; }

		[global::Newtonsoft.Json.JsonProperty("RefNameTagesmodell", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string RefNameTagesmodell { get; set; }

		/// <summary>
		/// Required date sent alongside the profile list; like every DateTime here it is written
		/// even when unset.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("DatenhaltungStartDate", Required = global::Newtonsoft.Json.Required.Always)]
		public System.DateTime DatenhaltungStartDate { get; set; }

		/// <summary>
		/// Element type is RundungsprofilModel, not the assignment item; a null list drops the key
		/// while an empty list sends an empty array.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("RundungsprofilModels", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public global::System.Collections.Generic.ICollection<RundungsprofilModel> RundungsprofilModels { get; set; }
	}

	/// <summary>
	/// TagesmodellRundungsprofilEditModel.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class TagesmodellRundungsprofilEditModel : TagesmodellRundungsprofilModel 
	{
		/// <summary>
		/// Inherits every item property, so an edit payload must also contain RefIdTagesmodell,
		/// RefIdRundungsprofil, GiltAb and IsModelReadOnly to deserialize, in addition to this
		/// date.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("DatenhaltungStartDate", Required = global::Newtonsoft.Json.Required.Always)]
		public System.DateTime DatenhaltungStartDate { get; set; }

		/// <summary>
		/// Same element type and null handling as in the create model, so an edit carries the
		/// profile list next to the single assignment it extends.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("RundungsprofilModels", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public global::System.Collections.Generic.ICollection<RundungsprofilModel> RundungsprofilModels { get; set; }
	}
}

namespace ZENVELIX.Service.NSwag
{
    using System = global::System;

	/// <summary>
	/// TagesmodellZuschlagprofilModel.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class TagesmodellZuschlagprofilModel : DefaultModel 
	{
		/// <summary>
		/// Mirrors the rounding-profile item, with RefIdZuschlagprofil and ZuschlagprofilName in
		/// place of the rounding fields and no description member.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("RefIdTagesmodell", Required = global::Newtonsoft.Json.Required.Always)]
		public System.Guid RefIdTagesmodell { get; set; }

		[global::Newtonsoft.Json.JsonProperty("RefNameTagesmodell", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string RefNameTagesmodell { get; set; }

		[global::Newtonsoft.Json.JsonProperty("RefIdZuschlagprofil", Required = global::Newtonsoft.Json.Required.Always)]
		public System.Guid RefIdZuschlagprofil { get; set; }

		[global::Newtonsoft.Json.JsonProperty("ZuschlagprofilName", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string ZuschlagprofilName { get; set; }

		[global::Newtonsoft.Json.JsonProperty("GiltAb", Required = global::Newtonsoft.Json.Required.Always)]
		public System.DateTime GiltAb { get; set; }

		[global::Newtonsoft.Json.JsonProperty("IsModelReadOnly", Required = global::Newtonsoft.Json.Required.Always)]
		public bool IsModelReadOnly { get; set; }
	}

	/// <summary>
	/// TagesmodellZuschlagprofilUebersichtModel.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class TagesmodellZuschlagprofilUebersichtModel 
	{
		[global::Newtonsoft.Json.JsonProperty("RefIdTagesmodell", Required = global::Newtonsoft.Json.Required.Always)]
		public System.Guid RefIdTagesmodell { get; set; }

		[global::Newtonsoft.Json.JsonProperty("RefNameTagesmodell", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string RefNameTagesmodell { get; set; }

		/// <summary>
		/// Items are TagesmodellZuschlagprofilModel, each with its own required ids and date.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("ZuschlagprofilModels", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public global::System.Collections.Generic.ICollection<TagesmodellZuschlagprofilModel> ZuschlagprofilModels { get; set; }
	}

	/// <summary>
	/// TagesmodellZuschlagprofilCreateModel.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class TagesmodellZuschlagprofilCreateModel 
	{
		[global::Newtonsoft.Json.JsonProperty("RefIdTagesmodell", Required = global::Newtonsoft.Json.Required.Always)]
		public System.Guid RefIdTagesmodell { get; set; }

		[global::Newtonsoft.Json.JsonProperty("RefNameTagesmodell", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string RefNameTagesmodell { get; set; }

		/// <summary>
		/// Required like its rounding counterpart and written even when unset.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("DatenhaltungStartDate", Required = global::Newtonsoft.Json.Required.Always)]
		public System.DateTime DatenhaltungStartDate { get; set; }

		/// <summary>
		/// Holds ZuschlagprofilModel entries; a null list omits the key.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("ZuschlagprofilModels", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public global::System.Collections.Generic.ICollection<ZuschlagprofilModel> ZuschlagprofilModels { get; set; }
	}

	/// <summary>
	/// ZuschlagprofilModel.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class ZuschlagprofilModel : DefaultModel 
	{
		/// <summary>
		/// The only optional member of this type; the counts and flag below are all required.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("Name", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Name { get; set; }

		/// <summary>
		/// Both counts are required ints, so a document that omits either fails to deserialize
		/// instead of reading 0.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("AnzahlIntervalle", Required = global::Newtonsoft.Json.Required.Always)]
		public int AnzahlIntervalle { get; set; }

		[global::Newtonsoft.Json.JsonProperty("AnzahlTagesmodelle", Required = global::Newtonsoft.Json.Required.Always)]
		public int AnzahlTagesmodelle { get; set; }

		[global::Newtonsoft.Json.JsonProperty("HasReadOnlyInterval", Required = global::Newtonsoft.Json.Required.Always)]
		public bool HasReadOnlyInterval { get; set; }
	}

	/// <summary>
	/// TagesmodellZuschlagprofilEditModel.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class TagesmodellZuschlagprofilEditModel : TagesmodellZuschlagprofilModel 
	{
		/// <summary>
		/// Inherits the item's required fields, so a payload missing RefIdTagesmodell,
		/// RefIdZuschlagprofil or GiltAb throws on read even when this date is present.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("DatenhaltungStartDate", Required = global::Newtonsoft.Json.Required.Always)]
		public System.DateTime DatenhaltungStartDate { get; set; }

		[global::Newtonsoft.Json.JsonProperty("ZuschlagprofilModels", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public global::System.Collections.Generic.ICollection<ZuschlagprofilModel> ZuschlagprofilModels { get; set; }
	}

	/// <summary>
	/// ZeitkontoBuchungModel.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class ZeitkontoBuchungModel : DefaultModel 
	{
		/// <summary>
		/// Optional display name next to the required RefIdZeitkonto; only the id is guaranteed
		/// after deserialization.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("ZeitkontoName", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string ZeitkontoName { get; set; }

		[global::Newtonsoft.Json.JsonProperty("RefIdZeitkonto", Required = global::Newtonsoft.Json.Required.Always)]
		public System.Guid RefIdZeitkonto { get; set; }

		[global::Newtonsoft.Json.JsonProperty("RefIdMitarbeiter", Required = global::Newtonsoft.Json.Required.Always)]
		public System.Guid RefIdMitarbeiter { get; set; }

		/// <summary>
		/// Required; a booking cannot be read without a date.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("Date", Required = global::Newtonsoft.Json.Required.Always)]
		public System.DateTime Date { get; set; }

		[global::Newtonsoft.Json.JsonProperty("BuchungsText", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string BuchungsText { get; set; }

		/// <summary>
		/// Required decimal, so it is written even when zero and cannot be left out of a booking.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("Dauer", Required = global::Newtonsoft.Json.Required.Always)]
		public decimal Dauer { get; set; }

		/// <summary>
		/// Nullable enum: an absent status reads back as null rather than as the enum's first
		/// member.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("WorkflowStatus", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public WorkflowStatusEnum? WorkflowStatus { get; set; }

		/// <summary>
		/// This token and EintragToken are optional and each is sent only when non-null.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("RefTokenAntrag", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string RefTokenAntrag { get; set; }

		[global::Newtonsoft.Json.JsonProperty("EintragToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string EintragToken { get; set; }
	}

	/// <summary>
	/// UrlaubsanspruchKorrekturUebersichtModel.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class UrlaubsanspruchKorrekturUebersichtModel 
	{
		/// <summary>
		/// Each nested part of this overview is optional and may be absent, so readers must check
		/// every member for null.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("MitarbeiterModel", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public MitarbeiterModel MitarbeiterModel { get; set; }

		[global::Newtonsoft.Json.JsonProperty("UrlaubsanspruchJahr", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public UrlaubsanspruchJahrModel UrlaubsanspruchJahr { get; set; }

		[global::Newtonsoft.Json.JsonProperty("UrlaubsanspruchAllgemein", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public UrlaubsanspruchAllgemeinModel UrlaubsanspruchAllgemein { get; set; }

		[global::Newtonsoft.Json.JsonProperty("ZeitkontoModels", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public global::System.Collections.Generic.ICollection<ZeitkontoModel> ZeitkontoModels { get; set; }

		/// <summary>
		/// Items are ZeitkontoBuchungModel, so every booking in the list must carry RefIdZeitkonto,
		/// RefIdMitarbeiter, Date and Dauer, or the whole document fails to deserialize.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("KorrekturBuchungen", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public global::System.Collections.Generic.ICollection<ZeitkontoBuchungModel> KorrekturBuchungen { get; set; }

		/// <summary>
		/// The only required member of this overview; the document is rejected without it even when
		/// everything else is present.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("StartKorrekturDate", Required = global::Newtonsoft.Json.Required.Always)]
		public System.DateTime StartKorrekturDate { get; set; }
	}

	/// <summary>
	/// UrlaubsanspruchJahrModel.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class UrlaubsanspruchJahrModel : DefaultModel 
	{
		/// <summary>
		/// The year is carried as a full DateTime, not an int.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("JahrDateTime", Required = global::Newtonsoft.Json.Required.Always)]
		public System.DateTime JahrDateTime { get; set; }

		[global::Newtonsoft.Json.JsonProperty("RefIdMitarbeiter", Required = global::Newtonsoft.Json.Required.Always)]
		public System.Guid RefIdMitarbeiter { get; set; }

		/// <summary>
		/// First of six required decimals; none may be omitted. This model computes nothing among
		/// them, so any relation between the values comes from the sender.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("Resturlaub", Required = global::Newtonsoft.Json.Required.Always)]
		public decimal Resturlaub { get; set; }

		[global::Newtonsoft.Json.JsonProperty("Urlaubsanspruch", Required = global::Newtonsoft.Json.Required.Always)]
		public decimal Urlaubsanspruch { get; set; }

		[global::Newtonsoft.Json.JsonProperty("Verfallen", Required = global::Newtonsoft.Json.Required.Always)]
		public decimal Verfallen { get; set; }

		[global::Newtonsoft.Json.JsonProperty("Geplant", Required = global::Newtonsoft.Json.Required.Always)]
		public decimal Geplant { get; set; }

		[global::Newtonsoft.Json.JsonProperty("Beantragt", Required = global::Newtonsoft.Json.Required.Always)]
		public decimal Beantragt { get; set; }

		[global::Newtonsoft.Json.JsonProperty("Unverplant", Required = global::Newtonsoft.Json.Required.Always)]
		public decimal Unverplant { get; set; }

		/// <summary>
		/// First of four required flags, each written as false when unset.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("ExistsUrlaubsanspruchBuchungen", Required = global::Newtonsoft.Json.Required.Always)]
		public bool ExistsUrlaubsanspruchBuchungen { get; set; }

		[global::Newtonsoft.Json.JsonProperty("ExistsVerfallBuchungen", Required = global::Newtonsoft.Json.Required.Always)]
		public bool ExistsVerfallBuchungen { get; set; }

		[global::Newtonsoft.Json.JsonProperty("HasUrlaubsanspruch", Required = global::Newtonsoft.Json.Required.Always)]
		public bool HasUrlaubsanspruch { get; set; }

		[global::Newtonsoft.Json.JsonProperty("IsUrlaubAbgerechnet", Required = global::Newtonsoft.Json.Required.Always)]
		public bool IsUrlaubAbgerechnet { get; set; }
	}

	/// <summary>
	/// UrlaubsanspruchAllgemeinModel.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class UrlaubsanspruchAllgemeinModel : DefaultModel 
	{
		/// <summary>
		/// Value and GiltVon date come in optional pairs; each half is nullable on its own, so a
		/// value can arrive without its date or the reverse.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("Urlaubsanspruch", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public decimal? Urlaubsanspruch { get; set; }

		/// <summary>
		/// The JSON key keeps the underscore exactly as written, so the payload must use that
		/// spelling.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("Urlaubsanspruch_GiltVon", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTime? Urlaubsanspruch_GiltVon { get; set; }

		[global::Newtonsoft.Json.JsonProperty("Vertragssollmodell", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Vertragssollmodell { get; set; }

		[global::Newtonsoft.Json.JsonProperty("Vertragssollmodell_GiltVon", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTime? Vertragssollmodell_GiltVon { get; set; }
	}
}
