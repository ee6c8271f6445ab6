#pragma warning disable 108 // Member hides inherited member
#pragma warning disable 162  // unreachable code
#pragma warning disable 1591 // Missing XML comment for publicly visible type or member

namespace ZK.Service.TService.NSwag
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.16.1.0 (NJsonSchema v10.7.2.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class DataModel 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("Id", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid Id { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("IdentityToken", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string IdentityToken { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("Type", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Type { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("Data", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Data { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("Sended", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime Sended { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("MandantToken", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MandantToken { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("Tag", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Tag { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("DataTimeStamp", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime? DataTimeStamp { get; set; }
    
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.16.1.0 (NJsonSchema v10.7.2.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class KalendertagModel : ZK.Service.TService.NSwag.DefaultModel 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("Datum", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime Datum { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("Name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("RefIdSondertag", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdSondertag { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("RefNameSondertag", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameSondertag { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("RefSymbolSondertag", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefSymbolSondertag { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("RefFarbeVordergrundSondertag", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefFarbeVordergrundSondertag { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("RefFarbeHintergrundSondertag", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefFarbeHintergrundSondertag { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("RefIdKalender", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdKalender { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("RefNameKalender", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameKalender { get; set; }
    
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.16.1.0 (NJsonSchema v10.7.2.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class KalenderModel : ZK.Service.TService.NSwag.DefaultModel 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("Name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("IsStandard", Required = Newtonsoft.Json.Required.Always)]
        public bool IsStandard { get; set; }
    
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.16.1.0 (NJsonSchema v10.7.2.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class DORDALIXAusweisInfoModel : ZK.Service.TService.NSwag.DefaultModel
    {
        [Newtonsoft.Json.JsonPropertyAttribute("KeyIdHexString", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string KeyIdHexString { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("KeyGeneration", Required = Newtonsoft.Json.Required.Always)]
        public int KeyGeneration { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("Uid", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Uid { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("AnzeigeName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string AnzeigeName { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("ProjectCode", Required = Newtonsoft.Json.Required.Always)]
        public int ProjectCode { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("MandantToken", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MandantToken { get; set; }
    
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.16.1.0 (NJsonSchema v10.7.2.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class ZKRequestDORDALIXAusweisInfoGetByUid 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("Uid", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Uid { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("ProjectCode", Required = Newtonsoft.Json.Required.Always)]
        public int ProjectCode { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("MandantToken", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MandantToken { get; set; }
    
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.16.1.0 (NJsonSchema v10.7.2.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class ZKRequestDORDALIXAusweisInfoGetAll 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("ProjectCode", Required = Newtonsoft.Json.Required.Always)]
        public int ProjectCode { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("MandantToken", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MandantToken { get; set; }
    
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.16.1.0 (NJsonSchema v10.7.2.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class KreuzschliessplanDataModel 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("PersonRows", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<KreuzschliessplanPersonRowModel> PersonRows { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("EntryEntityColumns", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<KreuzschliessplanEntryEntityColumnModel> EntryEntityColumns { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("Cells", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<KreuzschliessplanCellModel> Cells { get; set; }
    
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.16.1.0 (NJsonSchema v10.7.2.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class KreuzschliessplanPersonRowModel 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("AnzeigeName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string AnzeigeName { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("RefIdPerson", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdPerson { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("Index", Required = Newtonsoft.Json.Required.Always)]
        public int Index { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("PersonenGruppenString", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PersonenGruppenString { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("PersonalNummer", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PersonalNummer { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("PersonToken", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PersonToken { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("Nachname", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Nachname { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("Vorname", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Vorname { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("Titel", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Titel { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("Anrede", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Anrede { get; set; }
    
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.16.1.0 (NJsonSchema v10.7.2.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class KreuzschliessplanEntryEntityColumnModel 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("Index", Required = Newtonsoft.Json.Required.Always)]
        public int Index { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("Name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("RefIdEntryEntity", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdEntryEntity { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("IsEinganggruppe", Required = Newtonsoft.Json.Required.Always)]
        public bool IsEinganggruppe { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("IsDauerfrei", Required = Newtonsoft.Json.Required.Always)]
        public bool IsDauerfrei { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("IsOnline", Required = Newtonsoft.Json.Required.Always)]
        public bool IsOnline { get; set; }
    
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.16.1.0 (NJsonSchema v10.7.2.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class KreuzschliessplanCellModel 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("IndexEntryEntity", Required = Newtonsoft.Json.Required.Always)]
        public int IndexEntryEntity { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("IndexPerson", Required = Newtonsoft.Json.Required.Always)]
        public int IndexPerson { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("EntryState", Required = Newtonsoft.Json.Required.Always)]
        public int EntryState { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("PersonToken", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PersonToken { get; set; }
    
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.16.1.0 (NJsonSchema v10.7.2.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class ZeitlinieModel : ZK.Service.TService.NSwag.DefaultModel 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("Von", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Von { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("Bis", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Bis { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("Typ", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Typ { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("RefIdZeitzone", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdZeitzone { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("Wochentage", Required = Newtonsoft.Json.Required.Always)]
        public WochentagEnum Wochentage { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("Sondertage", Required = Newtonsoft.Json.Required.Always)]
        public SondertagTypeEnum Sondertage { get; set; }
    
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.16.1.0 (NJsonSchema v10.7.2.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class MandantModel : ZK.Service.TService.NSwag.DefaultModel
    {
        [Newtonsoft.Json.JsonPropertyAttribute("PersonDisplayPattern", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PersonDisplayPattern { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("Name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("Kurzname", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Kurzname { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("MandantToken", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MandantToken { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("IsActive", Required = Newtonsoft.Json.Required.Always)]
        public bool IsActive { get; set; }
    
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.16.1.0 (NJsonSchema v10.7.2.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class ZKResponseDeleteMandant 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("Success", Required = Newtonsoft.Json.Required.Always)]
        public bool Success { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("Messages", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Messages { get; set; }
    
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.16.1.0 (NJsonSchema v10.7.2.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class ZKRequestCopyMandant 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("MandantToken", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MandantToken { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("NewMandantToken", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NewMandantToken { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("TokenOffset", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string TokenOffset { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("MandantName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MandantName { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("MandantKurzname", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MandantKurzname { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("IsActive", Required = Newtonsoft.Json.Required.Always)]
        public bool IsActive { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("PersonDisplayPattern", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PersonDisplayPattern { get; set; }
    
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.16.1.0 (NJsonSchema v10.7.2.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class PersonZKModel : ZK.Service.TService.NSwag.DefaultModel 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("PersonalNummer", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PersonalNummer { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("PersonToken", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PersonToken { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("Nachname", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Nachname { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("Vorname", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Vorname { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("Eintritt", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime? Eintritt { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("Austritt", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime? Austritt { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("IsActiveInZK", Required = Newtonsoft.Json.Required.Always)]
        public bool IsActiveInZK { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("IsInZK", Required = Newtonsoft.Json.Required.Always)]
        public bool IsInZK { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("IsGesperrt", Required = Newtonsoft.Json.Required.Always)]
        public bool IsGesperrt { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("IsIgnoreZutrittsWdhverzoegerung", Required = Newtonsoft.Json.Required.Always)]
        public bool IsIgnoreZutrittsWdhverzoegerung { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("RefIdZeitzone", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? RefIdZeitzone { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("Titel", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Titel { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("Anrede", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Anrede { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("PersonAnzeigeDisplayPattern", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PersonAnzeigeDisplayPattern { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("AnzeigeName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string AnzeigeName { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("PersonenGruppen", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> PersonenGruppen { get; set; }
    
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.16.1.0 (NJsonSchema v10.7.2.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class PersonZKZutrittsprofilModel : ZK.Service.TService.NSwag.DefaultModel 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("RefIdPerson", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdPerson { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("RefIdZutrittsprofil", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdZutrittsprofil { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("RefNameZutrittsprofil", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameZutrittsprofil { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("RefKuerzelZutrittprofil", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefKuerzelZutrittprofil { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("GueltigVon", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime? GueltigVon { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("GueltigBis", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime? GueltigBis { get; set; }
    
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.16.1.0 (NJsonSchema v10.7.2.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class PersonZutrittsprofilAssignmentModel 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("RefIdZutrittsprofil", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdZutrittsprofil { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("GiltVonDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime? GiltVonDate { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("GiltBisDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime? GiltBisDate { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("SelectedPersonen", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<System.Guid> SelectedPersonen { get; set; }
    
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.16.1.0 (NJsonSchema v10.7.2.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class RsaKeyVerwaltungModel : ZK.Service.TService.NSwag.DefaultModel 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("IsKeyAlreadyGenerated", Required = Newtonsoft.Json.Required.Always)]
        public bool IsKeyAlreadyGenerated { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.16.1.0 (NJsonSchema v10.7.2.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class SondertagModel : ZK.Service.TService.NSwag.DefaultModel 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("Name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("Type", Required = Newtonsoft.Json.Required.Always)]
        public SondertagTypeEnum Type { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("Symbol", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Symbol { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("FarbeVordergrund", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FarbeVordergrund { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("FarbeHintergrund", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FarbeHintergrund { get; set; }
    
    }
}
