namespace ZK.Service.NSwag
{
    using System = global::System;

#pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended."
#pragma warning disable 114 // Disable "CS0114 '{derivedDto}.RaisePropertyChanged(String)' hides inherited member 'dtoBase.RaisePropertyChanged(String)'. To make the current member override that implementation, add the override keyword. Otherwise add the new keyword."
#pragma warning disable 472 // Disable "CS0472 The result of the expression is always 'false' since a value of type 'Int32' is never equal to 'null' of type 'Int32?'
#pragma warning disable 1573 // Disable "CS1573: Parameter '...' has no matching param tag in the XML comment for ...
#pragma warning disable 1591 // Disable "CS1591: Missing XML comment for publicly visible type or member ..."
#pragma warning disable 8073 // Disable "CS8073: The result of the expression is always 'false' since a value of type 'T' is never equal to 'null' of type 'T?'
#pragma warning disable 3016 // Disable "CS3016: Arrays as attribute arguments is not CLS-compliant"
#pragma warning disable 8603 // Disable "CS8603: Possible null reference return"
        
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class PersonAnwesenheitModel : DefaultModel
    {
        [Newtonsoft.Json.JsonProperty("RefIdPerson", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdPerson { get; set; }
        
        [Newtonsoft.Json.JsonProperty("EreignisDatetime", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime EreignisDatetime { get; set; }

        /// <summary>
        /// Kann info aus personanwesenheit komme0n
        /// </summary>
        [Newtonsoft.Json.JsonProperty("RefIdAnwesenheitsbereich", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? RefIdAnwesenheitsbereich { get; set; }

        /// <summary>
        /// Wenn Manueller Eintrag, kann auch per ex/import kommen
        /// </summary>
        [Newtonsoft.Json.JsonProperty("IsManual", Required = Newtonsoft.Json.Required.Always)]
        public bool IsManual { get; set; }

        /// <summary>
        /// Wenn manueller eintrag hier name des angebenden
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Name", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name { get; set; }
    
        
        
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class PersonZKModel : DefaultModel
    {
        [Newtonsoft.Json.JsonProperty("PersonalNummer", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PersonalNummer { get; set; }

        [Newtonsoft.Json.JsonProperty("PersonToken", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PersonToken { get; set; }

        [Newtonsoft.Json.JsonProperty("Nachname", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Nachname { get; set; }

        [Newtonsoft.Json.JsonProperty("Vorname", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Vorname { get; set; }

        [Newtonsoft.Json.JsonProperty("Eintritt", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime? Eintritt { get; set; }

        [Newtonsoft.Json.JsonProperty("Austritt", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime? Austritt { get; set; }

        /// <summary>
        /// wennn Person Aktiv und Gültigkeit im Bereich EIntritt und Austritt
        /// </summary>
        [Newtonsoft.Json.JsonProperty("IsActiveInZK", Required = Newtonsoft.Json.Required.Always)]
        public bool IsActiveInZK { get; set; }

        /// <summary>
        /// wennn Person in der Datenbank vorhanden ist als Perosn
        /// </summary>
        [Newtonsoft.Json.JsonProperty("IsInZK", Required = Newtonsoft.Json.Required.Always)]
        public bool IsInZK { get; set; }

        [Newtonsoft.Json.JsonProperty("IsGesperrt", Required = Newtonsoft.Json.Required.Always)]
        public bool IsGesperrt { get; set; }

        [Newtonsoft.Json.JsonProperty("IsIgnoreZutrittsWdhverzoegerung", Required = Newtonsoft.Json.Required.Always)]
        public bool IsIgnoreZutrittsWdhverzoegerung { get; set; }

        [Newtonsoft.Json.JsonProperty("Titel", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Titel { get; set; }

        [Newtonsoft.Json.JsonProperty("Anrede", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Anrede { get; set; }

        [Newtonsoft.Json.JsonProperty("PersonAnzeigeDisplayPattern", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PersonAnzeigeDisplayPattern { get; set; }

        [Newtonsoft.Json.JsonProperty("AnzeigeName", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string AnzeigeName { get; set; }

        [Newtonsoft.Json.JsonProperty("PersonenGruppen", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.Obsolete("Use PersonenGruppenV2")]
        public System.Collections.Generic.ICollection<string> PersonenGruppen { get; set; }

        [Newtonsoft.Json.JsonProperty("PersonenGruppenV2", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<PersonengruppeZKModel> PersonenGruppenV2 { get; set; }

        /// <summary>
        /// wenn null dan nicht aufgerufen
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Offlineeinstellung", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public PersonOfflineeinstellungModel Offlineeinstellung { get; set; }
    
        
        
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class PersonOfflineeinstellungModel : DefaultModel
    {
        /// <summary>
        /// immer gefüllt, wenn null dann einstellungen nicht geholt
        /// </summary>
        [Newtonsoft.Json.JsonProperty("RefIdPerson", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdPerson { get; set; }

        [Newtonsoft.Json.JsonProperty("BerechtigungsgueltigkeitTyp", Required = Newtonsoft.Json.Required.Always)]
        public PersonBerechtigungsgueltigkeitDauerTypEnum BerechtigungsgueltigkeitTyp { get; set; }

        [Newtonsoft.Json.JsonProperty("BerechtigungsgueltigkeitDauer", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.TimeSpan? BerechtigungsgueltigkeitDauer { get; set; }

        [Newtonsoft.Json.JsonProperty("RefIdZeitzone", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> RefIdZeitzone { get; set; }

        [Newtonsoft.Json.JsonProperty("ZeitzoneTyp", Required = Newtonsoft.Json.Required.Always)]
        public PersonZeitzoneTypEnum ZeitzoneTyp { get; set; }
    
        
        
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class AnwesenheitAddResponseApiModel
    {
        [Newtonsoft.Json.JsonProperty("Success", Required = Newtonsoft.Json.Required.Always)]
        public bool Success { get; set; }
    
        
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class AnwesenheitAddRequestApiModel
    {
        /// <summary>
        /// muss in datanbank schon vorhanden sein
        /// </summary>
        [Newtonsoft.Json.JsonProperty("RefIdPerson", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdPerson { get; set; }

        [Newtonsoft.Json.JsonProperty("EreignisDatetime", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime EreignisDatetime { get; set; }

        /// <summary>
        /// sollte nur wenn manuell befüllt sein
        /// </summary>
        [Newtonsoft.Json.JsonProperty("RefIdAnwesenheitsbereich", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> RefIdAnwesenheitsbereich { get; set; }

        [Newtonsoft.Json.JsonProperty("IsManual", Required = Newtonsoft.Json.Required.Always)]
        public bool IsManual { get; set; }

        /// <summary>
        /// comment wer angemeldet hat 
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Comment", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Comment { get; set; }
    
        
        
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class AnwesenheitsbereichModel : DefaultModel
    {
        [Newtonsoft.Json.JsonProperty("Name", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name { get; set; }

        [Newtonsoft.Json.JsonProperty("IsSystem", Required = Newtonsoft.Json.Required.Always)]
        public bool IsSystem { get; set; }

        [Newtonsoft.Json.JsonProperty("IsVisibleDashboard", Required = Newtonsoft.Json.Required.Always)]
        public bool IsVisibleDashboard { get; set; }
    
        
        
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class BesuchModel : DefaultModel
    {
        [Newtonsoft.Json.JsonProperty("Nachname", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Nachname { get; set; }

        [Newtonsoft.Json.JsonProperty("Vorname", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Vorname { get; set; }

        [Newtonsoft.Json.JsonProperty("Firma", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Firma { get; set; }

        [Newtonsoft.Json.JsonProperty("KFZKennzeichen", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string KFZKennzeichen { get; set; }

        [Newtonsoft.Json.JsonProperty("Ansprechpartner", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Ansprechpartner { get; set; }

        [Newtonsoft.Json.JsonProperty("BesuchOption", Required = Newtonsoft.Json.Required.Always)]
        public BesuchOptionEnum BesuchOption { get; set; }

        [Newtonsoft.Json.JsonProperty("RefIdPerson", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> RefIdPerson { get; set; }

        [Newtonsoft.Json.JsonProperty("RefIdZutrittsprofil", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> RefIdZutrittsprofil { get; set; }

        [Newtonsoft.Json.JsonProperty("GueltigVon", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTime> GueltigVon { get; set; }

        [Newtonsoft.Json.JsonProperty("GueltigBis", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTime> GueltigBis { get; set; }

        [Newtonsoft.Json.JsonProperty("RefIdAnwesenheitsbereich", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> RefIdAnwesenheitsbereich { get; set; }

        /// <summary>
        /// Kommt aus dem Core - entspricht Key beim CheckIn
        /// </summary>
        [Newtonsoft.Json.JsonProperty("CheckInTimestamp", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTime> CheckInTimestamp { get; set; }
        
        /// <summary>
        /// Checkout Zeitpunkt wird von Core retourniert
        /// </summary>
        [Newtonsoft.Json.JsonProperty("CheckoutTimestamp", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTime> CheckoutTimestamp { get; set; }

        [Newtonsoft.Json.JsonProperty("CheckInUser", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CheckInUser { get; set; }

        /// <summary>
        /// Der User der den CHeckout durchgeführt hat
        /// </summary>
        [Newtonsoft.Json.JsonProperty("CheckoutUser", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CheckoutUser { get; set; }
    
        
        
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class BetriebsmodusModel : DefaultModel
    {
        [Newtonsoft.Json.JsonProperty("RefIdZeitzone", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdZeitzone { get; set; }

        [Newtonsoft.Json.JsonProperty("RefNameZeitzone", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameZeitzone { get; set; }

        [Newtonsoft.Json.JsonProperty("RefIdEingang", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> RefIdEingang { get; set; }

        [Newtonsoft.Json.JsonProperty("RefNameEingang", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameEingang { get; set; }

        [Newtonsoft.Json.JsonProperty("RefIdEinganggruppe", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> RefIdEinganggruppe { get; set; }

        [Newtonsoft.Json.JsonProperty("RefNameEinganggruppe", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameEinganggruppe { get; set; }

        [Newtonsoft.Json.JsonProperty("Betriebsmodus", Required = Newtonsoft.Json.Required.Always)]
        public BetriebsmodusEnum Betriebsmodus { get; set; }

        [Newtonsoft.Json.JsonProperty("GueltigVon", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTime> GueltigVon { get; set; }

        [Newtonsoft.Json.JsonProperty("GueltigBis", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTime> GueltigBis { get; set; }
    
        
        
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class EingangModel : DefaultModel
    {
        [Newtonsoft.Json.JsonProperty("Name", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name { get; set; }

        [Newtonsoft.Json.JsonProperty("Kuerzel", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Kuerzel { get; set; }

        [Newtonsoft.Json.JsonProperty("Farbe", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Farbe { get; set; }

        [Newtonsoft.Json.JsonProperty("Position", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> Position { get; set; }

        [Newtonsoft.Json.JsonProperty("RefIdTuercontroller", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> RefIdTuercontroller { get; set; }

        [Newtonsoft.Json.JsonProperty("EingangToken", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string EingangToken { get; set; }

        [Newtonsoft.Json.JsonProperty("Nummer", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> Nummer { get; set; }

        [Newtonsoft.Json.JsonProperty("RefIdAnwesenheitsbereich", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> RefIdAnwesenheitsbereich { get; set; }

        [Newtonsoft.Json.JsonProperty("RefIdBuchungaktion", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> RefIdBuchungaktion { get; set; }

        [Newtonsoft.Json.JsonProperty("Typ", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Typ { get; set; }
    
        
        
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class EingangEinganggruppeModel : DefaultModel
    {
        [Newtonsoft.Json.JsonProperty("RefIdEingang", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdEingang { get; set; }

        [Newtonsoft.Json.JsonProperty("RefIdEinganggruppe", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdEinganggruppe { get; set; }

        [Newtonsoft.Json.JsonProperty("RefNameEingang", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameEingang { get; set; }

        [Newtonsoft.Json.JsonProperty("RefIdTuercontroller", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> RefIdTuercontroller { get; set; }
    
        
        
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class EinganggruppeModel : DefaultModel
    {
        [Newtonsoft.Json.JsonProperty("Name", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name { get; set; }

        [Newtonsoft.Json.JsonProperty("Kuerzel", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Kuerzel { get; set; }

        [Newtonsoft.Json.JsonProperty("Farbe", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Farbe { get; set; }

        [Newtonsoft.Json.JsonProperty("Position", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> Position { get; set; }

        [Newtonsoft.Json.JsonProperty("Nummer", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> Nummer { get; set; }

        [Newtonsoft.Json.JsonProperty("EinganggruppeToken", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string EinganggruppeToken { get; set; }

        [Newtonsoft.Json.JsonProperty("Typ", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Typ { get; set; }
    
        
        
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class EreignisModel : DefaultModel
    {
        [Newtonsoft.Json.JsonProperty("EreignisDatetime", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime EreignisDatetime { get; set; }
        
        [Newtonsoft.Json.JsonProperty("EreignisType", Required = Newtonsoft.Json.Required.Always)]
        public EreignisTypeEnum EreignisType { get; set; }

        [Newtonsoft.Json.JsonProperty("RefIdPerson", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> RefIdPerson { get; set; }

        [Newtonsoft.Json.JsonProperty("RefIdEingang", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> RefIdEingang { get; set; }

        [Newtonsoft.Json.JsonProperty("IdentmediumToken", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string IdentmediumToken { get; set; }

        [Newtonsoft.Json.JsonProperty("RefNameEingang", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameEingang { get; set; }

        [Newtonsoft.Json.JsonProperty("RefIdTuercontroller", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> RefIdTuercontroller { get; set; }

        [Newtonsoft.Json.JsonProperty("RefNameTuercontroller", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameTuercontroller { get; set; }

        [Newtonsoft.Json.JsonProperty("PersonToken", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PersonToken { get; set; }

        [Newtonsoft.Json.JsonProperty("IdentityToken", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string IdentityToken { get; set; }

        [Newtonsoft.Json.JsonProperty("EingangToken", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string EingangToken { get; set; }

        [Newtonsoft.Json.JsonProperty("InsertDatetime", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTime> InsertDatetime { get; set; }

        [Newtonsoft.Json.JsonProperty("RefTokenService", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefTokenService { get; set; }

        [Newtonsoft.Json.JsonProperty("RefTokenDatastore", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefTokenDatastore { get; set; }

        [Newtonsoft.Json.JsonProperty("IsManual", Required = Newtonsoft.Json.Required.Always)]
        public bool IsManual { get; set; }

        [Newtonsoft.Json.JsonProperty("RefIdBuchungaktion", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> RefIdBuchungaktion { get; set; }

        [Newtonsoft.Json.JsonProperty("RefIdAnwesenheitsbereich", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> RefIdAnwesenheitsbereich { get; set; }

        [Newtonsoft.Json.JsonProperty("RefNameAnwesenheitsbereich", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameAnwesenheitsbereich { get; set; }
    
        
        
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class EreignisGetAllResponseModel
    {
        [Newtonsoft.Json.JsonProperty("Ereignisse", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<EreignisGetModel> Ereignisse { get; set; }

        /// <summary>
        /// Limit wurde überschritten
        /// </summary>
        [Newtonsoft.Json.JsonProperty("ExceededLimit", Required = Newtonsoft.Json.Required.Always)]
        public bool ExceededLimit { get; set; }
    
        
        
    }
    
#pragma warning restore 1591
#pragma warning restore 8073
#pragma warning restore 3016
#pragma warning restore 8603
#pragma warning restore 114
}
