using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel;
using System.CodeDom.Compiler;
using Newtonsoft.Json.Linq;
using System.Net.Http.Headers;
#pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended." when a dervied schema allows additional properties and thus hides the "ToJson" base method.
#pragma warning disable 114 // Disable "CS0114 '{derivedDto}.RaisePropertyChanged(String)' hides inherited member 'dtoBase.RaisePropertyChanged(String)'. To make the current member override that implementation, add the override keyword. Otherwise add the new keyword." when a dervied schema allows additional properties and thus hides the "RaisePropertyChanged" base method.
#pragma warning disable 472 // Disable "CS0472 The result of the expression is always 'false' since a value of type 'Int32' is never equal to 'null' of type 'Int32?'

namespace ZENVELIX.Service.NSwag
{
    #region EingabefeldModel

    [GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class EingabefeldModel : DefaultModel
    {
        [JsonProperty("Name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }
    
        [JsonProperty("AnzeigeName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string AnzeigeName { get; set; }
    
        [JsonProperty("DefaultValue", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DefaultValue { get; set; }
    
        [JsonProperty("InputControl", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string InputControl { get; set; }
    
        [JsonProperty("Use", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Use { get; set; }
    
        [JsonProperty("RefIdLookup", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid? RefIdLookup { get; set; }
    
        [JsonProperty("Lookup", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public LookupModel Lookup { get; set; }
    
        [JsonProperty("IsUsed", Required = Required.Always)]
        public bool IsUsed { get; set; }
    
        [JsonProperty("Leistungserfassungsfeld", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public LeistungserfassungsfeldEnum? Leistungserfassungsfeld { get; set; }
    }

    #endregion
    #region LookupModel

    [GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class LookupModel : DefaultModel
    {
        [JsonProperty("Name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }
    
        [JsonProperty("Description", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Description { get; set; }
    
        [JsonProperty("ExternalSource", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ExternalSource { get; set; }
    
        [JsonProperty("AnzahlWerte", Required = Required.Always)]
        public int AnzahlWerte { get; set; }
    
        [JsonProperty("IsUsed", Required = Required.Always)]
        public bool IsUsed { get; set; }
    
        [JsonProperty("Werte", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<LookupWertModel> Werte { get; set; }
    }

    #endregion
    #region EingabeschrittModel

    [GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class EingabeschrittModel : DefaultModel
    {
        [JsonProperty("RefIdEingabefeld", Required = Required.Always)]
        public System.Guid RefIdEingabefeld { get; set; }
    
        [JsonProperty("Eingabefeld", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public EingabefeldModel Eingabefeld { get; set; }
    
        [JsonProperty("DefaultValue", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DefaultValue { get; set; }
    
        [JsonProperty("Position", Required = Required.Always)]
        public int Position { get; set; }
    
        [JsonProperty("Use", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Use { get; set; }
    
        [JsonProperty("RefIdEingabefolge", Required = Required.Always)]
        public System.Guid RefIdEingabefolge { get; set; }
    
        [JsonProperty("RefNameEingabefolge", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RefNameEingabefolge { get; set; }
    
        [JsonProperty("RefIdBuchungaktion", Required = Required.Always)]
        public System.Guid RefIdBuchungaktion { get; set; }
    
        [JsonProperty("Scannen", Required = Required.Always)]
        public AktionScannenEnum Scannen { get; set; }
    
        [JsonProperty("ValidationRegEx", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ValidationRegEx { get; set; }
    
        [JsonProperty("ValidationErrorMsg", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ValidationErrorMsg { get; set; }
    }

    #endregion
    #region EingabefolgeModel

    [GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class EingabefolgeModel : DefaultModel
    {
        [JsonProperty("Name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }
    }

    #endregion
    #region BuchungaktionModel

    [GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class BuchungaktionModel : DefaultModel
    {
        [JsonProperty("Name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }
    
        [JsonProperty("AnzeigeName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string AnzeigeName { get; set; }
    
        [JsonProperty("IconId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string IconId { get; set; }
    
        [JsonProperty("Erklaerung", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Erklaerung { get; set; }
    
        [JsonProperty("SortierungZeile", Required = Required.Always)]
        public int SortierungZeile { get; set; }
    
        [JsonProperty("SortierungSpalte", Required = Required.Always)]
        public int SortierungSpalte { get; set; }
    
        [JsonProperty("RefIdAktionset", Required = Required.Always)]
        public System.Guid RefIdAktionset { get; set; }
    
        [JsonProperty("RefNameAktionset", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RefNameAktionset { get; set; }
    
        [JsonProperty("RefIdEingabefolge", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid? RefIdEingabefolge { get; set; }
    
        [JsonProperty("RefNameEingabefolge", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RefNameEingabefolge { get; set; }
    
        [JsonProperty("BuchungType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string BuchungType { get; set; }
    
        [JsonProperty("RefIdFolgeaktion", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid? RefIdFolgeaktion { get; set; }
    
        [JsonProperty("FolgeaktionMaxAge", Required = Required.Always)]
        public System.TimeSpan FolgeaktionMaxAge { get; set; }
    
        [JsonProperty("BuchungslogikStandardaktion", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ZEBuchungslogikDefaultAktionEnum? BuchungslogikStandardaktion { get; set; }
    
        [JsonProperty("Mitarbeiterkategorien", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<MitarbeiterkategorieModel> Mitarbeiterkategorien { get; set; }
    }

    #endregion
    #region MitarbeiterkategorieModel

    [GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class MitarbeiterkategorieModel : DefaultModel
    {
        [JsonProperty("Kuerzel", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Kuerzel { get; set; }
    
        [JsonProperty("Name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }
    
        [JsonProperty("Erklaerung", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Erklaerung { get; set; }
    
        [JsonProperty("IsInUse", Required = Required.Always)]
        public bool IsInUse { get; set; }
    
        [JsonProperty("MitarbeiterMitarbeiterkategorieModels", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<MitarbeiterMitarbeiterkategorieModel> MitarbeiterMitarbeiterkategorieModels { get; set; }
    }

    #endregion
    #region MitarbeiterMitarbeiterkategorieModel

    [GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class MitarbeiterMitarbeiterkategorieModel : DefaultModel
    {
        [JsonProperty("RefIdMitarbeiter", Required = Required.Always)]
        public System.Guid RefIdMitarbeiter { get; set; }
    
        [JsonProperty("RefNameMitarbeiter", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RefNameMitarbeiter { get; set; }
    
        [JsonProperty("RefIdMitarbeiterkategorie", Required = Required.Always)]
        public System.Guid RefIdMitarbeiterkategorie { get; set; }
    
        [JsonProperty("RefNameMitarbeiterkategorie", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RefNameMitarbeiterkategorie { get; set; }
    
        [JsonProperty("RefKuerzelMitarbeiterkategorie", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RefKuerzelMitarbeiterkategorie { get; set; }
    
        [JsonProperty("GiltVonDate", Required = Required.Always)]
        public System.DateTime GiltVonDate { get; set; }
    
        [JsonProperty("GiltBisDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTime? GiltBisDate { get; set; }
    
        [JsonProperty("IsModelReadOnly", Required = Required.Always)]
        public bool IsModelReadOnly { get; set; }
    
        [JsonProperty("RefTokenPerson", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RefTokenPerson { get; set; }
    }

    #endregion
    #region ArbeitsKalenderDataTableModel

    [GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class ArbeitsKalenderDataTableModel : DataTableModel
    {
        [JsonProperty("data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<ArbeitsKalenderDataTableRowModel> Data { get; set; }
    }

    #endregion
    #region ArbeitsKalenderDataTableRowModel

    [GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class ArbeitsKalenderDataTableRowModel
    {
        [JsonProperty("RefNameMitarbeiter", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RefNameMitarbeiter { get; set; }
    
        [JsonProperty("RefIdMitarbeiter", Required = Required.Always)]
        public System.Guid RefIdMitarbeiter { get; set; }
    
        [JsonProperty("Eintraege", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<ArbeitsKalenderDataTableEintragModel> Eintraege { get; set; }
    
        [JsonProperty("Intervalle", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<ArbeitsKalenderDataTableIntervallModel> Intervalle { get; set; }
    
        [JsonProperty("Plansoll", Required = Required.Always)]
        public int Plansoll { get; set; }
    
        [JsonProperty("Vertragssoll", Required = Required.Always)]
        public int Vertragssoll { get; set; }
    
        [JsonProperty("UnverplanterUrlaub", Required = Required.Always)]
        public decimal UnverplanterUrlaub { get; set; }
    
        [JsonProperty("SaldoGestern", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? SaldoGestern { get; set; }
    
        [JsonProperty("HasUrlaubsanspruch", Required = Required.Always)]
        public bool HasUrlaubsanspruch { get; set; }
    
        [JsonProperty("UrlaubIsAbgerechnet", Required = Required.Always)]
        public bool UrlaubIsAbgerechnet { get; set; }
    
        [JsonProperty("Type", Required = Required.Always)]
        public ArbeitskalenderEintragTypeEnum Type { get; set; }
    
        [JsonProperty("IsWochenAnsicht", Required = Required.Always)]
        public bool IsWochenAnsicht { get; set; }
    
        [JsonProperty("WochenmodellName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string WochenmodellName { get; set; }
    
        [JsonProperty("SaldoTotal", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? SaldoTotal { get; set; }
    
        [JsonProperty("SaldoTotalMonat", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? SaldoTotalMonat { get; set; }
    
        [JsonProperty("PlansollMonat", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? PlansollMonat { get; set; }
    
        [JsonProperty("VertragssollMonat", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? VertragssollMonat { get; set; }
    }

    #endregion
    #region ArbeitsKalenderDataTableEintragModel

    [GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class ArbeitsKalenderDataTableEintragModel : ArbeitsKalenderDataTableCellModel
    {
        [JsonProperty("DatumVon", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTime? DatumVon { get; set; }
    
        [JsonProperty("DatumBis", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTime? DatumBis { get; set; }
    
        [JsonProperty("Kommentar", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Kommentar { get; set; }
    
        [JsonProperty("IsWochenmodellFrei", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsWochenmodellFrei { get; set; }
    
        [JsonProperty("RefIdTagesmodellGrundplan", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid? RefIdTagesmodellGrundplan { get; set; }
    
        [JsonProperty("RefNameTagesmodellGrundplan", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RefNameTagesmodellGrundplan { get; set; }
    
        [JsonProperty("RefSymbolTagesmodellGrundplan", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RefSymbolTagesmodellGrundplan { get; set; }
    
        [JsonProperty("RefFarbeHintergrundTagesmodellGrundplan", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RefFarbeHintergrundTagesmodellGrundplan { get; set; }
    
        [JsonProperty("EintragsTyp", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string EintragsTyp { get; set; }
    
        [JsonProperty("RefIdKalenderEintrag", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid? RefIdKalenderEintrag { get; set; }
    
        [JsonProperty("RefIdFehlzeitArt", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid? RefIdFehlzeitArt { get; set; }
    
        [JsonProperty("RefNameFehlzeitArt", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RefNameFehlzeitArt { get; set; }
    
        [JsonProperty("RefSymbolFehlzeitArt", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RefSymbolFehlzeitArt { get; set; }
    
        [JsonProperty("RefFarbeHintergrundFehlzeitArt", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RefFarbeHintergrundFehlzeitArt { get; set; }
    
        [JsonProperty("RefNameTagesmodellEintrag", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RefNameTagesmodellEintrag { get; set; }
    
        [JsonProperty("RefSymbolTagesmodellEintrag", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RefSymbolTagesmodellEintrag { get; set; }
    
        [JsonProperty("RefFarbeHintergrundTagesmodellEintrag", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RefFarbeHintergrundTagesmodellEintrag { get; set; }
    
        [JsonProperty("WorkflowStatus", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public WorkflowStatusEnum? WorkflowStatus { get; set; }
    
        [JsonProperty("AntragModel", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public FehlzeitKalenderAntragModel AntragModel { get; set; }
    
        [JsonProperty("RefIdBereitschaftEintrag", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid? RefIdBereitschaftEintrag { get; set; }
    
        [JsonProperty("RefNameBereitschaftmodell", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RefNameBereitschaftmodell { get; set; }
    
        [JsonProperty("RefSymbolBereitschaftmodell", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RefSymbolBereitschaftmodell { get; set; }
    }

    #endregion
    #region FehlzeitKalenderAntragModel

    [GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class FehlzeitKalenderAntragModel
    {
        [JsonProperty("RefFarbeHintergrund", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RefFarbeHintergrund { get; set; }
    
        [JsonProperty("RefNameEintragArt", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RefNameEintragArt { get; set; }
    
        [JsonProperty("RefDatumVonEintrag", Required = Required.Always)]
        public System.DateTime RefDatumVonEintrag { get; set; }
    
        [JsonProperty("RefDatumBisEintrag", Required = Required.Always)]
        public System.DateTime RefDatumBisEintrag { get; set; }
    
        [JsonProperty("RefTokenAntrag", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RefTokenAntrag { get; set; }
    }

    #endregion
    #region ArbeitsKalenderDataTableCellModel

    [GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class ArbeitsKalenderDataTableCellModel
    {
        [JsonProperty("TagDate", Required = Required.Always)]
        public System.DateTime TagDate { get; set; }
    
        [JsonProperty("IsTagAbgeschlossen", Required = Required.Always)]
        public bool IsTagAbgeschlossen { get; set; }
    
        [JsonProperty("IsBetriebszugehoerig", Required = Required.Always)]
        public bool IsBetriebszugehoerig { get; set; }
    }

    #endregion
}

#pragma warning restore  108
#pragma warning restore  114
#pragma warning restore  472
