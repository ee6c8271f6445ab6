namespace ZENVELIX.Service.NSwag {
    
    
    /// <summary>
    /// Zeitkontomodel
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class ZeitkontoModel : DefaultModel {
        
        /// <summary>
        /// Zeitkontoname
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Name", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name { get; set; }
        
        /// <summary>
        /// Zeitkontoeinheit
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Einheit", Required=Newtonsoft.Json.Required.Always)]
        public int Einheit { get; set; }
        
        /// <summary>
        /// Refenzierter Zeitkontoidentifier
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("RefIdMandantZeitkonto", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> RefIdMandantZeitkonto { get; set; }
        
        /// <summary>
        /// Referenzierter Journalspaltenname
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("RefJournalSpaltenName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefJournalSpaltenName { get; set; }
        
        /// <summary>
        /// Anzeigename
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("AnzeigeName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string AnzeigeName { get; set; }
        
        /// <summary>
        /// Is wählbar in den Arbeitszeitbuchungen
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("IsWaehlbarInArbeitszeitbuchungen", Required=Newtonsoft.Json.Required.Always)]
        public bool IsWaehlbarInArbeitszeitbuchungen { get; set; }
        
        /// <summary>
        /// Is wählbar in den Saldobuchungen
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("IsWaehlbarInSaldobuchungen", Required=Newtonsoft.Json.Required.Always)]
        public bool IsWaehlbarInSaldobuchungen { get; set; }
    }
    
    /// <summary>
    /// Modell für Einstellungsspeicherung pro Grid
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class GridSettingsModel : DefaultModel {
        
        /// <summary>
        /// String für Identifizierung der Grid-Instanz
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Grid", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Grid { get; set; }
        
        /// <summary>
        /// String für Anzeige des Namens der Einstellungen
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Name", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name { get; set; }
        
        /// <summary>
        /// Is Einstellung privat bzw. für alle Personal sichtbar
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("IsPrivate", Required=Newtonsoft.Json.Required.Always)]
        public bool IsPrivate { get; set; }
        
        /// <summary>
        /// Personaltoken
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("RefTokenUser", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefTokenUser { get; set; }
        
        /// <summary>
        /// String der Einstellungen
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Settings", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Settings { get; set; }
    }
    
    /// <summary>
    /// Model für den Monatsauszug eines Mitarbeiters
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class MitarbeiterMonatSummaryModel : DefaultModel {
        
        /// <summary>
        /// Abrechnungsübersichtsstart
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Von", Required=Newtonsoft.Json.Required.Always)]
        public System.DateTime Von { get; set; }
        
        /// <summary>
        /// Abrechnungsübersichtsende
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Bis", Required=Newtonsoft.Json.Required.Always)]
        public System.DateTime Bis { get; set; }
        
        /// <summary>
        /// Arbeitsdauer (Sekunden)
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Arbeitsdauer", Required=Newtonsoft.Json.Required.Always)]
        public int Arbeitsdauer { get; set; }
        
        /// <summary>
        /// Dauer außerhalb des Rahmens (Sekunden)
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("AusserRahmendauer", Required=Newtonsoft.Json.Required.Always)]
        public int AusserRahmendauer { get; set; }
        
        /// <summary>
        /// Vertragssolldauer (Sekunden)
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Vertragssolldauer", Required=Newtonsoft.Json.Required.Always)]
        public int Vertragssolldauer { get; set; }
        
        /// <summary>
        /// Is Meldung zum Monat fehlerhaft
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("IsFehlerhaft", Required=Newtonsoft.Json.Required.Always)]
        public bool IsFehlerhaft { get; set; }
        
        /// <summary>
        /// Refenzierter Mitarbeiteridentifier
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("RefIdMitarbeiter", Required=Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdMitarbeiter { get; set; }
        
        /// <summary>
        /// Anzahl Urlaubstage im betrachteten Monat
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Urlaubtage", Required=Newtonsoft.Json.Required.Always)]
        public decimal Urlaubtage { get; set; }
        
        /// <summary>
        /// Anzahl Krankheitstage im betrachteten Monat
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Kranktage", Required=Newtonsoft.Json.Required.Always)]
        public decimal Kranktage { get; set; }
        
        /// <summary>
        /// Anzahl Feiertage im betrachteten Monat
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Feiertage", Required=Newtonsoft.Json.Required.Always)]
        public decimal Feiertage { get; set; }
        
        /// <summary>
        /// Anzahl Sonstiger Fehlzeiten im betrachteten Monat
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("SonstigeFehltage", Required=Newtonsoft.Json.Required.Always)]
        public decimal SonstigeFehltage { get; set; }
    }
    
    /// <summary>
    /// Anwesenheit eines Mitarbeiters
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class MitarbeiterAnwesenheitModel : MitarbeiterModel {
        
        /// <summary>
        /// KalenderEintrag
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("KalenderEintrag", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public AnwesenheitKalenderEintragModel KalenderEintrag { get; set; }
        
        /// <summary>
        /// LetztesEreignis
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("LetztesEreignis", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public EreignisModel LetztesEreignis { get; set; }
        
        /// <summary>
        /// Is Letztes Ereignis zulange her
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("IsLetztesEreignisZulangeZurueck", Required=Newtonsoft.Json.Required.Always)]
        public bool IsLetztesEreignisZulangeZurueck { get; set; }
        
        /// <summary>
        /// Is Anwesend
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("IsAnwesend", Required=Newtonsoft.Json.Required.Always)]
        public bool IsAnwesend { get; set; }
    }
    
    /// <summary>
    /// KalenderEintragModel
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class AnwesenheitKalenderEintragModel {
        
        /// <summary>
        /// Mitarbeiter-Id
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("RefIdMitarbeiter", Required=Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdMitarbeiter { get; set; }
        
        /// <summary>
        /// Name Eintrag
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("RefNameEintrag", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefNameEintrag { get; set; }
        
        /// <summary>
        /// Symbol Eintrag
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("RefSymbolEintrag", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefSymbolEintrag { get; set; }
        
        /// <summary>
        /// Farbe Hintergrund Eintrag
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("RefFarbeHintergrundEintrag", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefFarbeHintergrundEintrag { get; set; }
    }
    
    /// <summary>
    /// Ereignis
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class EreignisModel : DefaultModel {
        
        /// <summary>
        /// Ereignis-DateTime
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("EreignisDatetime", Required=Newtonsoft.Json.Required.Always)]
        public System.DateTime EreignisDatetime { get; set; }
        
        /// <summary>
        /// Ereignis-Type
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("EreignisType", Required=Newtonsoft.Json.Required.Always)]
        public BuchungsTypeEnum EreignisType { get; set; }
        
        /// <summary>
        /// Referenz auf Mitarbeiter-Id
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("RefIdMitarbeiter", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> RefIdMitarbeiter { get; set; }
        
        /// <summary>
        /// Ereignisquelle
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("QuelleType", Required=Newtonsoft.Json.Required.Always)]
        public EreignisQuellTypeEnum QuelleType { get; set; }
        
        /// <summary>
        /// Erfassungsquelle
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("ErfassungsQuelleType", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<ZeiterfassungsgeraetTypKategorieEnum> ErfassungsQuelleType { get; set; }
        
        /// <summary>
        /// Is Ereignis gelöscht
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("IsDeleted", Required=Newtonsoft.Json.Required.Always)]
        public bool IsDeleted { get; set; }
        
        /// <summary>
        /// Ereignis-Workflow-Status
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("WorkflowStatus", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<WorkflowStatusEnum> WorkflowStatus { get; set; }
        
        /// <summary>
        /// Gerätebeschreibung
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("DeviceInfo", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DeviceInfo { get; set; }
        
        /// <summary>
        /// Icon-Id
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("IconId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string IconId { get; set; }
        
        /// <summary>
        /// Anzeigename
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("AnzeigeName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string AnzeigeName { get; set; }
        
        /// <summary>
        /// Ereignis-Token
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("EreignisToken", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string EreignisToken { get; set; }
        
        /// <summary>
        /// Antrags-Token
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("RefTokenAntrag", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefTokenAntrag { get; set; }
        
        /// <summary>
        /// Personal-Token
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("PersonToken", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PersonToken { get; set; }
        
        /// <summary>
        /// Identity-Token
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("IdentityToken", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string IdentityToken { get; set; }
        
        /// <summary>
        /// Identmedium-Token
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("IdentmediumToken", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string IdentmediumToken { get; set; }
        
        /// <summary>
        /// Zeitstempel des Datensatzes
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("InsertDatetime", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTime> InsertDatetime { get; set; }
        
        /// <summary>
        /// Service-Token
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("RefTokenService", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefTokenService { get; set; }
        
        /// <summary>
        /// Datastore-Token
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("RefTokenDatastore", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefTokenDatastore { get; set; }
        
        /// <summary>
        /// Liste der Values des Ereignisses
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Values", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<EreignisValueModel> Values { get; set; }
        
        /// <summary>
        /// Name der Aktion
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("ZEBuchungAktionName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ZEBuchungAktionName { get; set; }
        
        /// <summary>
        /// ExternalToken
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("ExternalToken", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ExternalToken { get; set; }
        
        /// <summary>
        /// Ereignis Standort
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("EreignisStandort", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string EreignisStandort { get; set; }
        
        /// <summary>
        /// Quelle
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Quelle", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Quelle { get; set; }
        
        /// <summary>
        /// Is Ereignis manuell erfasst
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("IsManual", Required=Newtonsoft.Json.Required.Always)]
        public bool IsManual { get; set; }
    }
    
    /// <summary>
    /// Modell für Anwesenheitsrequests
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class AnwesenheitRequestModel {
        
        /// <summary>
        /// Mitarbeitergruppe
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Mitarbeitergruppe", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Mitarbeitergruppe { get; set; }
        
        /// <summary>
        /// Standort
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Standort", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Standort { get; set; }
        
        /// <summary>
        /// Ist Personal anwesend?
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("IsAnwesend", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<bool> IsAnwesend { get; set; }
        
        /// <summary>
        /// Mit Fehlzeiten
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("WithFehlzeiten", Required=Newtonsoft.Json.Required.Always)]
        public bool WithFehlzeiten { get; set; }
        
        /// <summary>
        /// Mit Details anderer Fehlzeiten
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("WithFehlzeitDetailsAndere", Required=Newtonsoft.Json.Required.Always)]
        public bool WithFehlzeitDetailsAndere { get; set; }
    }
    
    /// <summary>
    /// Zeitpaar
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class ZeitpaarModel {
        
        /// <summary>
        /// RefIdMitarbeiter
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("RefIdMitarbeiter", Required=Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdMitarbeiter { get; set; }
        
        /// <summary>
        /// Ereignis1
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Ereignis1Datetime", Required=Newtonsoft.Json.Required.Always)]
        public System.DateTime Ereignis1Datetime { get; set; }
        
        /// <summary>
        /// Ereignis2
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Ereignis2Datetime", Required=Newtonsoft.Json.Required.Always)]
        public System.DateTime Ereignis2Datetime { get; set; }
        
        /// <summary>
        /// Buchungs- bzw. Ereigniskommentar
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("BuchungComment", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string BuchungComment { get; set; }
    }
    
    /// <summary>
    /// Tokens der Workflow-Ereignisse
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class WorkflowEreignisTokenModel {
        
        /// <summary>
        /// Ereignis1Token
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Ereignis1Token", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Ereignis1Token { get; set; }
        
        /// <summary>
        /// Ereignis2Token
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Ereignis2Token", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Ereignis2Token { get; set; }
    }
    
    /// <summary>
    /// Modell für die Ereignisverarbeitung im Workflow
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class WorkflowEreignisModel {
        
        /// <summary>
        /// Personal-Token
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("PersonToken", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PersonToken { get; set; }
        
        /// <summary>
        /// Ereignis1-DateTime
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("EreignisDatetime", Required=Newtonsoft.Json.Required.Always)]
        public System.DateTime EreignisDatetime { get; set; }
        
        /// <summary>
        /// Ereignis1-Type
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("EreignisType", Required=Newtonsoft.Json.Required.Always)]
        public BuchungsTypeEnum EreignisType { get; set; }
        
        /// <summary>
        /// Ereignis2-DateTime
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Ereignis2Datetime", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTime> Ereignis2Datetime { get; set; }
        
        /// <summary>
        /// Ereignis2-Type
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Ereignis2Type", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<BuchungsTypeEnum> Ereignis2Type { get; set; }
        
        /// <summary>
        /// Kommentar
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Comment", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Comment { get; set; }
        
        /// <summary>
        /// Antrags-Token
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("RefTokenAntrag", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefTokenAntrag { get; set; }
    }
    
    /// <summary>
    /// Ereignis/Raw-Status-Repraesentation
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class EreignisRawStatusModel {
        
        /// <summary>
        /// Zeitpunkt des Ereignis-Versandes
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("LastSendendDateTime", Required=Newtonsoft.Json.Required.Always)]
        public System.DateTime LastSendendDateTime { get; set; }
        
        /// <summary>
        /// Service-Tokenzeichenkette
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("ServiceToken", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ServiceToken { get; set; }
    }
    
    /// <summary>
    /// Satz-Repräsentation (Rohdatenkonservierung)
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class DataModel {
        
        /// <summary>
        /// Id
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Id", Required=Newtonsoft.Json.Required.Always)]
        public System.Guid Id { get; set; }
        
        /// <summary>
        /// IdentityToken
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("IdentityToken", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string IdentityToken { get; set; }
        
        /// <summary>
        /// Type
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Type", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Type { get; set; }
        
        /// <summary>
        /// Daten
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Data", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Data { get; set; }
        
        /// <summary>
        /// Datum des Versandes
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Sended", Required=Newtonsoft.Json.Required.Always)]
        public System.DateTime Sended { get; set; }
        
        /// <summary>
        /// Mandantentoken
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("MandantToken", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MandantToken { get; set; }
        
        /// <summary>
        /// Tag
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Tag", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Tag { get; set; }
        
        /// <summary>
        /// DataTimeStamp
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("DataTimeStamp", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTime> DataTimeStamp { get; set; }
    }
    
    /// <summary>
    /// Model für einen Buchungsantrag
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class BuchungAntragModel {
        
        /// <summary>
        /// Mitarbeiter-Id für die Buchung/den Antrag
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("MitarbeiterId", Required=Newtonsoft.Json.Required.Always)]
        public System.Guid MitarbeiterId { get; set; }
        
        /// <summary>
        /// Zeitstempel
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Zeitstempel", Required=Newtonsoft.Json.Required.Always)]
        public System.DateTime Zeitstempel { get; set; }
        
        /// <summary>
        /// Ereignis-Type
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("EreignisType", Required=Newtonsoft.Json.Required.Always)]
        public BuchungsTypeEnum EreignisType { get; set; }
        
        /// <summary>
        /// Buchungs- bzw. Ereigniskommentar
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("BuchungComment", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string BuchungComment { get; set; }
    }
    
    /// <summary>
    /// Ereignisintervall
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class EreignisintervallModel {
        
        /// <summary>
        /// Ereignisintervall-Id
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Id", Required=Newtonsoft.Json.Required.Always)]
        public System.Guid Id { get; set; }
        
        /// <summary>
        /// Datum
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("TagDate", Required=Newtonsoft.Json.Required.Always)]
        public System.DateTime TagDate { get; set; }
        
        /// <summary>
        /// Mitarbeiter-Id
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("RefIdMitarbeiter", Required=Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdMitarbeiter { get; set; }
        
        /// <summary>
        /// Mitarbeiter/Person-Token
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("RefTokenPerson", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RefTokenPerson { get; set; }
        
        /// <summary>
        /// Externer Mitarbeiter/Person-Token
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("ExternalPersonToken", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ExternalPersonToken { get; set; }
        
        /// <summary>
        /// Ereignis1-DateTime
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Ereignis1DateTime", Required=Newtonsoft.Json.Required.Always)]
        public System.DateTime Ereignis1DateTime { get; set; }
        
        /// <summary>
        /// Ereignis2-DateTime
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Ereignis2DateTime", Required=Newtonsoft.Json.Required.Always)]
        public System.DateTime Ereignis2DateTime { get; set; }
        
        /// <summary>
        /// Ereignis1-Type
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Ereignis1Type", Required=Newtonsoft.Json.Required.Always)]
        public BuchungsTypeEnum Ereignis1Type { get; set; }
        
        /// <summary>
        /// Ereignis2-Type
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Ereignis2Type", Required=Newtonsoft.Json.Required.Always)]
        public BuchungsTypeEnum Ereignis2Type { get; set; }
        
        /// <summary>
        /// Dauer des Intervalls
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Dauer", Required=Newtonsoft.Json.Required.Always)]
        public int Dauer { get; set; }
        
        /// <summary>
        /// Intervall-Status
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("IntervallStatus", Required=Newtonsoft.Json.Required.Always)]
        public int IntervallStatus { get; set; }
        
        /// <summary>
        /// Fehler bei den Ereignissen/der Buchung
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("EreignisFehlerType", Required=Newtonsoft.Json.Required.Always)]
        public int EreignisFehlerType { get; set; }
    }
    
    /// <summary>
    /// Default model used for storing individual interval configuration.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class DefaultEreignisintervallModel : DefaultModel {
        
        /// <summary>
        /// First event type.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Ereignis1Type", Required=Newtonsoft.Json.Required.Always)]
        public BuchungsTypeEnum Ereignis1Type { get; set; }
        
        /// <summary>
        /// Second event type.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Ereignis2Type", Required=Newtonsoft.Json.Required.Always)]
        public BuchungsTypeEnum Ereignis2Type { get; set; }
        
        /// <summary>
        /// Interval status.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("IntervallStatus", Required=Newtonsoft.Json.Required.Always)]
        public EreignisIntervallStatusTypeEnum IntervallStatus { get; set; }
        
        /// <summary>
        /// Error type of the first event.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Ereignis1FehlerType", Required=Newtonsoft.Json.Required.Always)]
        public EreignisIntervallFehlerTypeEnum Ereignis1FehlerType { get; set; }
        
        /// <summary>
        /// Error type of the second event.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Ereignis2FehlerType", Required=Newtonsoft.Json.Required.Always)]
        public EreignisIntervallFehlerTypeEnum Ereignis2FehlerType { get; set; }
        
        /// <summary>
        /// Error text of the first event.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Ereignis1FehlerText", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Ereignis1FehlerText { get; set; }
        
        /// <summary>
        /// Error text of the second event.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Ereignis2FehlerText", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Ereignis2FehlerText { get; set; }
        
        /// <summary>
        /// Maximum interval duration.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("MaxDauer", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> MaxDauer { get; set; }
        
        /// <summary>
        /// Custom interval configurations.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("CustomEreignisIntervalle", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<MandantEreignisintervallModel> CustomEreignisIntervalle { get; set; }
    }
}
