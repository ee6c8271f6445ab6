using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;


#pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtobase}.ToJson()'. Use the new keyword if hiding was intended."
#pragma warning disable 1591 // Disable "CS1591 Missing XML comment for publicly visible type or member"

namespace ZENVELIX.Service.NSwag
{
    [GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class MandantEreignisintervallModel : DefaultModel
    {
        [Newtonsoft.Json.JsonPropertyAttribute("RefIdDefaultEreignisintervall", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdDefaultEreignisintervall { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Ereignis1Type", Required = Newtonsoft.Json.Required.Always)]
        public BuchungsTypeEnum Ereignis1Type { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Ereignis2Type", Required = Newtonsoft.Json.Required.Always)]
        public BuchungsTypeEnum Ereignis2Type { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("IntervallStatus", Required = Newtonsoft.Json.Required.Always)]
        public EreignisIntervallStatusTypeEnum IntervallStatus { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Ereignis1FehlerType", Required = Newtonsoft.Json.Required.Always)]
        public EreignisIntervallFehlerTypeEnum Ereignis1FehlerType { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Ereignis2FehlerType", Required = Newtonsoft.Json.Required.Always)]
        public EreignisIntervallFehlerTypeEnum Ereignis2FehlerType { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Ereignis1FehlerText", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Ereignis1FehlerText { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Ereignis2FehlerText", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Ereignis2FehlerText { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("MaxDauer", Required = Newtonsoft.Json.Required.Always)]
        public int MaxDauer { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("GiltVonDate", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime GiltVonDate { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("IsModelReadOnly", Required = Newtonsoft.Json.Required.Always)]
        public bool IsModelReadOnly { get; set; }
    }

    [GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class MitarbeiterIdentityModel : MitarbeiterModel
    {
        [Newtonsoft.Json.JsonPropertyAttribute("AllowedIdentmedien", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string>? AllowedIdentmedien { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Identmedien", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<IdmIdentmediumModel>? Identmedien { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("BuchungTasten", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.Obsolete]
        public System.Collections.Generic.ICollection<BuchungTasteModel>? BuchungTasten { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Messages", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<MessageModel>? Messages { get; set; }
    }

    [GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class IdmIdentmediumModel
    {
        [Newtonsoft.Json.JsonPropertyAttribute("Type", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Type { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Beschreibung", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Beschreibung { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Data", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Data { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("PersonToken", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? PersonToken { get; set; }

    }

    [GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class MessageModel
    {
        [Newtonsoft.Json.JsonPropertyAttribute("RefTokenPerson", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? RefTokenPerson { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Sended", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime Sended { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Type", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Type { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("IsPermanent", Required = Newtonsoft.Json.Required.Always)]
        public bool IsPermanent { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Message", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Message { get; set; }
    }

    [GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class FehlzeitArtMitarbeiterkategorieUebersichtModel
    {
        [Newtonsoft.Json.JsonPropertyAttribute("RefNameFehlzeitArt", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? RefNameFehlzeitArt { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("AssignedMitarbeiterkategorien", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<FehlzeitArtMitarbeiterkategorieModel>? AssignedMitarbeiterkategorien { get; set; }

    }

    [GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class FehlzeitArtMitarbeiterkategorieAssignUebersichtModel
    {
        [Newtonsoft.Json.JsonPropertyAttribute("AvailableMitarbeiterkategorien", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<MitarbeiterkategorieModel>? AvailableMitarbeiterkategorien { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("RefNameFehlzeitArt", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? RefNameFehlzeitArt { get; set; }

    }

    [GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class GeraeteKategorieModel : DefaultModel
    {
        [Newtonsoft.Json.JsonPropertyAttribute("Name", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Name { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Kuerzel", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Kuerzel { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Erklaerung", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Erklaerung { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("IsInUse", Required = Newtonsoft.Json.Required.Always)]
        public bool IsInUse { get; set; }
    }

    [GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class KalendertagModel : DefaultModel
    {
        [Newtonsoft.Json.JsonPropertyAttribute("Datum", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime Datum { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Name", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Name { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("RefIdKalender", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdKalender { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("RefNameKalender", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? RefNameKalender { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("RefIdFehlzeitart", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdFehlzeitart { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("RefNameFehlzeitart", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? RefNameFehlzeitart { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("RefSymbolFehlzeitart", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? RefSymbolFehlzeitart { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("RefFarbeVordergrundFehlzeitart", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? RefFarbeVordergrundFehlzeitart { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("RefFarbeHintergrundFehlzeitart", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? RefFarbeHintergrundFehlzeitart { get; set; }
    }

    [GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class KalenderModel : DefaultModel
    {
        [Newtonsoft.Json.JsonPropertyAttribute("Name", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Name { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("IsStandard", Required = Newtonsoft.Json.Required.Always)]
        public bool IsStandard { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("IsInUse", Required = Newtonsoft.Json.Required.Always)]
        public bool IsInUse { get; set; }
    }

    [GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class KalenderEintragModel : DefaultModel
    {
        [Newtonsoft.Json.JsonPropertyAttribute("RefIdMitarbeiter", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? RefIdMitarbeiter { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("VonDate", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime VonDate { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("BisDate", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime BisDate { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("EintragTyp", Required = Newtonsoft.Json.Required.Always)]
        public KalenderEintragTypeEnum EintragTyp { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("KalenderTagEintragModel", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public KalenderEintragKalendertagModel? KalenderTagEintragModel { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("TagesmodellEintragModel", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public KalenderEintragTagesmodellModel? TagesmodellEintragModel { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("FehlzeitEintragModel", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public KalenderEintragFehlzeitModel? FehlzeitEintragModel { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("WorkflowFehlzeitEintragModel", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public KalenderEintragFehlzeitWorkflowModel? WorkflowFehlzeitEintragModel { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("WorkflowTagesmodellEintragModel", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public KalenderEintragTagesmodellWorkflowModel? WorkflowTagesmodellEintragModel { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("BereitschaftsmodellEintragModel", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public KalenderEintragBereitschaftsmodellModel? BereitschaftsmodellEintragModel { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("EintragToken", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? EintragToken { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("ExternalToken", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? ExternalToken { get; set; }
    }

    [GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class KalenderEintragKalendertagModel : DefaultModel
    {
        [Newtonsoft.Json.JsonPropertyAttribute("RefIdKalenderEintrag", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdKalenderEintrag { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("RefIdFehlzeitArt", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdFehlzeitArt { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("RefIdKalender", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdKalender { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Name", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Name { get; set; }
    }

    [GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class KalenderEintragTagesmodellModel : DefaultModel
    {
        [Newtonsoft.Json.JsonPropertyAttribute("RefIdKalenderEintrag", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdKalenderEintrag { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("RefIdTagesmodell", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdTagesmodell { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("IsFreieTageUeberplanen", Required = Newtonsoft.Json.Required.Always)]
        public bool IsFreieTageUeberplanen { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("IsFehlzeitenUeberplanen", Required = Newtonsoft.Json.Required.Always)]
        public bool IsFehlzeitenUeberplanen { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("IsDeleted", Required = Newtonsoft.Json.Required.Always)]
        public bool IsDeleted { get; set; }
    }

    [GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class KalenderEintragFehlzeitModel : DefaultModel
    {
        [Newtonsoft.Json.JsonPropertyAttribute("RefIdKalenderEintrag", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdKalenderEintrag { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("RefIdFehlzeitArt", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdFehlzeitArt { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("IsDeleted", Required = Newtonsoft.Json.Required.Always)]
        public bool IsDeleted { get; set; }
    }

    [GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class KalenderEintragFehlzeitWorkflowModel : KalenderEintragWorkflowModel
    {
        [Newtonsoft.Json.JsonPropertyAttribute("RefIdFehlzeitArt", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdFehlzeitArt { get; set; }
    }

    [GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class KalenderEintragWorkflowModel : DefaultModel
    {
        [Newtonsoft.Json.JsonPropertyAttribute("RefIdKalenderEintrag", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdKalenderEintrag { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("WorkflowStatus", Required = Newtonsoft.Json.Required.Always)]
        public WorkflowStatusEnum WorkflowStatus { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Name", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Name { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("RefTokenAntrag", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? RefTokenAntrag { get; set; }
    }

    [GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class KalenderEintragTagesmodellWorkflowModel : KalenderEintragWorkflowModel
    {
        [Newtonsoft.Json.JsonPropertyAttribute("RefIdTagesmodell", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdTagesmodell { get; set; }
    }

    [GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class KalenderEintragBereitschaftsmodellModel : DefaultModel
    {
        [Newtonsoft.Json.JsonPropertyAttribute("RefIdKalenderEintrag", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdKalenderEintrag { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("RefIdBereitschaftsmodell", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdBereitschaftsmodell { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("IsFreieTageUeberplanen", Required = Newtonsoft.Json.Required.Always)]
        public bool IsFreieTageUeberplanen { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("IsFehlzeitenUeberplanen", Required = Newtonsoft.Json.Required.Always)]
        public bool IsFehlzeitenUeberplanen { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("IsDeleted", Required = Newtonsoft.Json.Required.Always)]
        public bool IsDeleted { get; set; }
    }

    [GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class KalenderExportCreateModel
    {
        [Newtonsoft.Json.JsonPropertyAttribute("Exportfomate", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<KalenderExportformatModel>? Exportfomate { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Mitarbeitergruppen", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string>? Mitarbeitergruppen { get; set; }
    }

    [GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class KalenderExportformatModel : DefaultModel
    {
        [Newtonsoft.Json.JsonPropertyAttribute("Name", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Name { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Ausgabeformat", Required = Newtonsoft.Json.Required.Always)]
        public KalenderExportAusgabeformatEnum Ausgabeformat { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Filename", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Filename { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("MandantImZielsystem", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? MandantImZielsystem { get; set; }
    }

    [GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class KalenderExportModel
    {
        [Newtonsoft.Json.JsonPropertyAttribute("Filename", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Filename { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Content", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Content { get; set; }
    }

    [GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class KalenderExportformatEintragModel : DefaultModel
    {
        [Newtonsoft.Json.JsonPropertyAttribute("RefIdFehlzeitart", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? RefIdFehlzeitart { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("RefIdTagesmodell", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? RefIdTagesmodell { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("RefNameEintragart", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? RefNameEintragart { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("RefIdExportformat", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdExportformat { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("RefNameExportformat", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? RefNameExportformat { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("ExternalToken", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? ExternalToken { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("TageEinzelnUebertragen", Required = Newtonsoft.Json.Required.Always)]
        public bool TageEinzelnUebertragen { get; set; }
    }

    [GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class KalenderExportformatEintragCreateModel
    {
        [Newtonsoft.Json.JsonPropertyAttribute("Exportformate", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<KalenderExportformatModel>? Exportformate { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Fehlzeitarten", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<FehlzeitArtModel>? Fehlzeitarten { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Tagesmodelle", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<TagesmodellModel>? Tagesmodelle { get; set; }
    }
}

#pragma warning restore  1591
#pragma warning restore  108
#pragma warning restore  114
#pragma warning restore  472
#pragma warning restore  612
#pragma warning restore 1573
#pragma warning restore 1591
#pragma warning restore 8073
#pragma warning restore 3016
#pragma warning restore 8603
