namespace ZK.Service {
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ServiceText {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ServiceText() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZK.Service.ServiceText", typeof(ServiceText).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Person hat bereits 2 Zeitlinien im privaten Zutrittsprofil. Es sind nicht mehr als zwei Zeitlinien erlaubt..
        /// </summary>
        internal static string _ErrorMsg_AddZeitlinieToZeitzone_AlreadyAssignedToPerson_MoreThanTwoZeitlinienNotAllowed {
            get {
                return ResourceManager.GetString("_ErrorMsg_AddZeitlinieToZeitzone_AlreadyAssignedToPerson_MoreThanTwoZeitlinienNot" +
                        "Allowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Einstellung [{anlageneinstellungId}] wurde nicht gefunden..
        /// </summary>
        internal static string _ErrorMsg_Anlageneinstellung_NichtGefunden {
            get {
                return ResourceManager.GetString("_ErrorMsg_Anlageneinstellung_NichtGefunden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Daten Stunden ist erforderlich..
        /// </summary>
        internal static string _ErrorMsg_Anlageneinstellung_ValidateStunden_Null {
            get {
                return ResourceManager.GetString("_ErrorMsg_Anlageneinstellung_ValidateStunden_Null", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Daten Stunden Wert ist falsch. Es sind nur Werte von [{fromValue}] bis [{toValue}] Stunden erlaubt..
        /// </summary>
        internal static string _ErrorMsg_Anlageneinstellung_ValidateStunden_OutOfRange {
            get {
                return ResourceManager.GetString("_ErrorMsg_Anlageneinstellung_ValidateStunden_OutOfRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Daten Tage ist erforderlich..
        /// </summary>
        internal static string _ErrorMsg_Anlageneinstellung_ValidateTage_Null {
            get {
                return ResourceManager.GetString("_ErrorMsg_Anlageneinstellung_ValidateTage_Null", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Daten Tage Wert ist falsch. Es sind nur Werte von [{fromValue}] bis [{toValue}] Tage erlaubt..
        /// </summary>
        internal static string _ErrorMsg_Anlageneinstellung_ValidateTage_OutOfRange {
            get {
                return ResourceManager.GetString("_ErrorMsg_Anlageneinstellung_ValidateTage_OutOfRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Daten Uhrzeit ist erforderlich..
        /// </summary>
        internal static string _ErrorMsg_Anlageneinstellung_ValidateUhrzeit_Null {
            get {
                return ResourceManager.GetString("_ErrorMsg_Anlageneinstellung_ValidateUhrzeit_Null", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ein Anwesenheitsbereich mit diesem Name existiert bereits..
        /// </summary>
        internal static string _ErrorMsg_Anwesenheitsbereich_Add_NameExistiertBereits {
            get {
                return ResourceManager.GetString("_ErrorMsg_Anwesenheitsbereich_Add_NameExistiertBereits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System-Anwesenheitsbereiche können nicht gelöscht werden.
        /// </summary>
        internal static string _ErrorMsg_Anwesenheitsbereich_Delete_IsSystem_NotAllowed {
            get {
                return ResourceManager.GetString("_ErrorMsg_Anwesenheitsbereich_Delete_IsSystem_NotAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System-Anwesenheitsbereiche können nicht modifiziert werden.
        /// </summary>
        internal static string _ErrorMsg_Anwesenheitsbereich_Edit_IsSystem_NotAllowed {
            get {
                return ResourceManager.GetString("_ErrorMsg_Anwesenheitsbereich_Edit_IsSystem_NotAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ein Anwesenheitsbereich mit diesem Name existiert bereits..
        /// </summary>
        internal static string _ErrorMsg_Anwesenheitsbereich_Edit_NameExistiertBereits {
            get {
                return ResourceManager.GetString("_ErrorMsg_Anwesenheitsbereich_Edit_NameExistiertBereits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Der Private Key in RSA Berechtigungsprofil unterzeichnung konnte nicht gefunden werden..
        /// </summary>
        internal static string _ErrorMsg_Berechtigungsprofil_PrivateRsaKeyNotFound {
            get {
                return ResourceManager.GetString("_ErrorMsg_Berechtigungsprofil_PrivateRsaKeyNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Der Checkout kann nicht mit diesem Datum ausgeführt werden, weil schon ein anderer Datensatz mit gleichem Datum auf der Datenbank besteht..
        /// </summary>
        internal static string _ErrorMsg_Besuch_Checkout_ExistiertBereits {
            get {
                return ResourceManager.GetString("_ErrorMsg_Besuch_Checkout_ExistiertBereits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Für den Besuch gibt es schon einen aktiven Datensatz..
        /// </summary>
        internal static string _ErrorMsg_Besuch_CheckPerson_ExistiertBereits {
            get {
                return ResourceManager.GetString("_ErrorMsg_Besuch_CheckPerson_ExistiertBereits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Person Token Daten muss gefüllt werden..
        /// </summary>
        internal static string _ErrorMsg_Besuch_CheckPerson_Null {
            get {
                return ResourceManager.GetString("_ErrorMsg_Besuch_CheckPerson_Null", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Person Token muss ein Benutzer sein..
        /// </summary>
        internal static string _ErrorMsg_Besuch_CheckPerson_PersonenGruppeWrong {
            get {
                return ResourceManager.GetString("_ErrorMsg_Besuch_CheckPerson_PersonenGruppeWrong", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auf der angegebene Person gibt es nicht mindestens 1 gültige Transponder..
        /// </summary>
        internal static string _ErrorMsg_Besuch_CheckPerson_Transponder {
            get {
                return ResourceManager.GetString("_ErrorMsg_Besuch_CheckPerson_Transponder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zutrittsprofil daten muss gefüllt werden..
        /// </summary>
        internal static string _ErrorMsg_Besuch_CheckZutrittsprofil_Null {
            get {
                return ResourceManager.GetString("_ErrorMsg_Besuch_CheckZutrittsprofil_Null", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zutrittsprofil vom typ falsch. Es müssen Token von Zutrittsprofil der Typ Externer sein..
        /// </summary>
        internal static string _ErrorMsg_Besuch_CheckZutrittsprofil_Wrong {
            get {
                return ResourceManager.GetString("_ErrorMsg_Besuch_CheckZutrittsprofil_Wrong", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bis Datum ist früher als Von Datum..
        /// </summary>
        internal static string _ErrorMsg_Besuch_ValidateVonBis_VonSpaeterAlsBis {
            get {
                return ResourceManager.GetString("_ErrorMsg_Besuch_ValidateVonBis_VonSpaeterAlsBis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modus fehlt, oder ist nicht korrekt gesetzt.
        ///Möglich sind &apos;NUr für Kommen&apos; oder &apos;Nur für Gehen&apos;..
        /// </summary>
        internal static string _ErrorMsg_Betriebsmodus_Validate_Failed {
            get {
                return ResourceManager.GetString("_ErrorMsg_Betriebsmodus_Validate_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bis Datum ist früher als Von Datum..
        /// </summary>
        internal static string _ErrorMsg_Betriebsmodus_ValidateVonBis_VonSpaeterAlsBis {
            get {
                return ResourceManager.GetString("_ErrorMsg_Betriebsmodus_ValidateVonBis_VonSpaeterAlsBis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ein Eingang mit diesem Name existiert bereits..
        /// </summary>
        internal static string _ErrorMsg_Eingang_Add_NameExistiertBereits {
            get {
                return ResourceManager.GetString("_ErrorMsg_Eingang_Add_NameExistiertBereits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kann keine freie Nummer zuweisen, Alle Nummern sind schon vergeben..
        /// </summary>
        internal static string _ErrorMsg_Eingang_CreateNummer_NoFreeNumbers {
            get {
                return ResourceManager.GetString("_ErrorMsg_Eingang_CreateNummer_NoFreeNumbers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ein Eingang mit diesem Name existiert bereits..
        /// </summary>
        internal static string _ErrorMsg_Eingang_Edit_NameExistiertBereits {
            get {
                return ResourceManager.GetString("_ErrorMsg_Eingang_Edit_NameExistiertBereits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ein Eingang mit diesem Token existiert bereits..
        /// </summary>
        internal static string _ErrorMsg_Eingang_Edit_TokenExistiertBereits {
            get {
                return ResourceManager.GetString("_ErrorMsg_Eingang_Edit_TokenExistiertBereits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eine Eingangsnummer [{Nummer}] existiert bereits.
        ///Man darf keine doppelte Eingangsnummer vergeben..
        /// </summary>
        internal static string _ErrorMsg_Eingang_ValidateNummer_ExistiertBereits {
            get {
                return ResourceManager.GetString("_ErrorMsg_Eingang_ValidateNummer_ExistiertBereits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Einganknummer [{Nummer}] wert falsch. Es sind nur Werte größer als 0 für die Nummer erlaubt..
        /// </summary>
        internal static string _ErrorMsg_Eingang_ValidateNummer_OutOfRange {
            get {
                return ResourceManager.GetString("_ErrorMsg_Eingang_ValidateNummer_OutOfRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position fehlt oder ist falsch..
        /// </summary>
        internal static string _ErrorMsg_Eingang_ValidatePosition_OutOfRange {
            get {
                return ResourceManager.GetString("_ErrorMsg_Eingang_ValidatePosition_OutOfRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eine Einganggruppe mit diesem Namen existiert bereits..
        /// </summary>
        internal static string _ErrorMsg_Einganggruppe_Add_NameExistiertBereits {
            get {
                return ResourceManager.GetString("_ErrorMsg_Einganggruppe_Add_NameExistiertBereits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kann keine freie Nummer zuweisen, Alle Nummern sind schon vergeben..
        /// </summary>
        internal static string _ErrorMsg_Einganggruppe_CreateNummer_NoFreeNumbers {
            get {
                return ResourceManager.GetString("_ErrorMsg_Einganggruppe_CreateNummer_NoFreeNumbers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eine Einganggruppe mit diesem Name existiert bereits..
        /// </summary>
        internal static string _ErrorMsg_Einganggruppe_Edit_NameExistiertBereits {
            get {
                return ResourceManager.GetString("_ErrorMsg_Einganggruppe_Edit_NameExistiertBereits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eine Einganggruppe Nummer [{Nummer}] existiert bereits.
        ///Man darf keine doppelte Einganggruppe Nummern vergeben..
        /// </summary>
        internal static string _ErrorMsg_Einganggruppe_ValidateNummer_ExistiertBereits {
            get {
                return ResourceManager.GetString("_ErrorMsg_Einganggruppe_ValidateNummer_ExistiertBereits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Einganknummer [{Nummer}] wert falsch. Es sind nur Werte größer als 0 für die Nummer erlaubt..
        /// </summary>
        internal static string _ErrorMsg_Einganggruppe_ValidateNummer_OutOfRange {
            get {
                return ResourceManager.GetString("_ErrorMsg_Einganggruppe_ValidateNummer_OutOfRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position fehlt oder ist falsch..
        /// </summary>
        internal static string _ErrorMsg_Einganggruppe_ValidatePosition_OutOfRange {
            get {
                return ResourceManager.GetString("_ErrorMsg_Einganggruppe_ValidatePosition_OutOfRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ein Kalender mit diesem Name existiert bereits..
        /// </summary>
        internal static string _ErrorMsg_Kalender_Add_NameExistiertBereits {
            get {
                return ResourceManager.GetString("_ErrorMsg_Kalender_Add_NameExistiertBereits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ein Kalender mit diesem Name existiert bereits..
        /// </summary>
        internal static string _ErrorMsg_Kalender_Edit_NameExistiertBereits {
            get {
                return ResourceManager.GetString("_ErrorMsg_Kalender_Edit_NameExistiertBereits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ein KalenderTag mit diesem Datum existiert bereits..
        /// </summary>
        internal static string _ErrorMsg_Kalendertag_Add_DatumExistiertBereits {
            get {
                return ResourceManager.GetString("_ErrorMsg_Kalendertag_Add_DatumExistiertBereits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ein KalenderTag mit diesem Datum existiert bereits..
        /// </summary>
        internal static string _ErrorMsg_Kalendertag_Edit_DatumExistiertBereits {
            get {
                return ResourceManager.GetString("_ErrorMsg_Kalendertag_Edit_DatumExistiertBereits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Die Verbindung wurde nicht hergestellt oder die Authentifizierungsinformationen waren ungültig..
        /// </summary>
        internal static string _ErrorMsg_NichtAuthentifiziertKeinMandant {
            get {
                return ResourceManager.GetString("_ErrorMsg_NichtAuthentifiziertKeinMandant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Für den Vorgang kann keine Firmware aktualisiert werden, weil für diese Türcontroller-Typ noch gar keine Firmware installiert wurde..
        /// </summary>
        internal static string _ErrorMsg_NoSchemeNoFirmware {
            get {
                return ResourceManager.GetString("_ErrorMsg_NoSchemeNoFirmware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hinweis: Nur Eingänge von Türcontrollern, die gleichem Controller-Typ und Controller-Categorie haben können einer Eingangsgruppe zugewiesen werden..
        /// </summary>
        internal static string _ErrorMsg_NurEingaengeVonGleicherTuercontrollerTypCategorieErlaubt {
            get {
                return ResourceManager.GetString("_ErrorMsg_NurEingaengeVonGleicherTuercontrollerTypCategorieErlaubt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Anlageneinstellung konnte nicht richtig geladen werden. Fehler: [{message}]..
        /// </summary>
        internal static string _ErrorMsg_Person_OfflineEinstellungen_Anlageneinstellung_ValueNullOrEmpty {
            get {
                return ResourceManager.GetString("_ErrorMsg_Person_OfflineEinstellungen_Anlageneinstellung_ValueNullOrEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gültigkeistdauer fehlt oder ist ungültig..
        /// </summary>
        internal static string _ErrorMsg_Person_OfflineEinstellungen_Gueltigkeitsdauer_ValueMissingOrInvalid {
            get {
                return ResourceManager.GetString("_ErrorMsg_Person_OfflineEinstellungen_Gueltigkeitsdauer_ValueMissingOrInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Person hat bereits 2 Zeitlinien im privaten Zutrittsprofil. Es sind nicht mehr als zwei Zeitlinien erlaubt..
        /// </summary>
        internal static string _ErrorMsg_Person_Zeitzone_MoreThanTwoZeitlinienNotAllowed {
            get {
                return ResourceManager.GetString("_ErrorMsg_Person_Zeitzone_MoreThanTwoZeitlinienNotAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Die Personalnummer existiert bereits..
        /// </summary>
        internal static string _ErrorMsg_Personalnummer_ExistiertBereits {
            get {
                return ResourceManager.GetString("_ErrorMsg_Personalnummer_ExistiertBereits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Für die ausgewählte Person gibt es schon Offline-Einstellungen..
        /// </summary>
        internal static string _ErrorMsg_PersonOfflineEinstellung_ExistiertBereits {
            get {
                return ResourceManager.GetString("_ErrorMsg_PersonOfflineEinstellung_ExistiertBereits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Für die Anlageneinstellung [{einstellung}] konnten keine Offline-Einstellungen gefunden werden..
        /// </summary>
        internal static string _ErrorMsg_PersonOfflineEinstellung_NichtGefunden {
            get {
                return ResourceManager.GetString("_ErrorMsg_PersonOfflineEinstellung_NichtGefunden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Für diese Person gibt es schon diese Zutrittsprofil zugewiesen..
        /// </summary>
        internal static string _ErrorMsg_PersonZutrittsprofil_Add_ExistiertBereits {
            get {
                return ResourceManager.GetString("_ErrorMsg_PersonZutrittsprofil_Add_ExistiertBereits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ein Sondertag mit diesem Name existiert bereits..
        /// </summary>
        internal static string _ErrorMsg_Sondertag_Add_NameExistiertBereits {
            get {
                return ResourceManager.GetString("_ErrorMsg_Sondertag_Add_NameExistiertBereits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ein Sondertag mit diesem Type existiert bereits..
        /// </summary>
        internal static string _ErrorMsg_Sondertag_Add_TypeExistiertBereits {
            get {
                return ResourceManager.GetString("_ErrorMsg_Sondertag_Add_TypeExistiertBereits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Der Sondertag in Zeitlnien gebraucht wird. Ein löschen ist nicht möglich, gelöscht werden, mach zuerst die Verwendende Zeitlinien leer..
        ///{Names}.
        /// </summary>
        internal static string _ErrorMsg_Sondertag_Delete_WirdVerwendet {
            get {
                return ResourceManager.GetString("_ErrorMsg_Sondertag_Delete_WirdVerwendet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ein sondertag mit diesem Name existiert bereits..
        /// </summary>
        internal static string _ErrorMsg_Sondertag_Edit_NameExistiertBereits {
            get {
                return ResourceManager.GetString("_ErrorMsg_Sondertag_Edit_NameExistiertBereits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ein sondertag mit diesem Typ existiert bereits..
        /// </summary>
        internal static string _ErrorMsg_Sondertag_Edit_TypeExistiertBereits {
            get {
                return ResourceManager.GetString("_ErrorMsg_Sondertag_Edit_TypeExistiertBereits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ein Türcontroller mit diesem Name existiert bereits..
        /// </summary>
        internal static string _ErrorMsg_Tuercontroller_Add_NameExistiertBereits {
            get {
                return ResourceManager.GetString("_ErrorMsg_Tuercontroller_Add_NameExistiertBereits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ein Türcontroller mit diesem Sender existiert bereits..
        /// </summary>
        internal static string _ErrorMsg_Tuercontroller_Add_TokenExistiertBereits {
            get {
                return ResourceManager.GetString("_ErrorMsg_Tuercontroller_Add_TokenExistiertBereits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es konnte kein Berechtigungsprofil erzeugt werden..
        /// </summary>
        internal static string _ErrorMsg_Tuercontroller_CreateBerechtigungProfil {
            get {
                return ResourceManager.GetString("_ErrorMsg_Tuercontroller_CreateBerechtigungProfil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ein Türcontroller mit diesem Name existiert bereits..
        /// </summary>
        internal static string _ErrorMsg_Tuercontroller_Edit_NameExistiertBereits {
            get {
                return ResourceManager.GetString("_ErrorMsg_Tuercontroller_Edit_NameExistiertBereits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Der RSA Schlüsselpaar konnte nicht erzeugt werden. ErrorMsg.
        /// </summary>
        internal static string _ErrorMsg_Tuercontroller_NoKeyGenerated {
            get {
                return ResourceManager.GetString("_ErrorMsg_Tuercontroller_NoKeyGenerated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Für den Vorgang kann keine Firmware aktualisiert werden, weil Firmware Zip Datei des Türcontroller-Typen nicht gefunden..
        /// </summary>
        internal static string _ErrorMsg_Tuercontroller_NotAvailable {
            get {
                return ResourceManager.GetString("_ErrorMsg_Tuercontroller_NotAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Für den Vorgang kann keine Synchronisierung ausgeführt werden, Public Keys von Anlage selbst und Türcontroller sind nicht gleich..
        /// </summary>
        internal static string _ErrorMsg_Tuercontroller_PublicKeysAreDifferent {
            get {
                return ResourceManager.GetString("_ErrorMsg_Tuercontroller_PublicKeysAreDifferent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Etwas hat im Vorgang falsch gegeben..
        /// </summary>
        internal static string _ErrorMsg_Tuercontroller_SendResetPwd_CreateResetModel {
            get {
                return ResourceManager.GetString("_ErrorMsg_Tuercontroller_SendResetPwd_CreateResetModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to die daten konnten nicht richtig aus der Database gelesen werden.
        /// </summary>
        internal static string _ErrorMsg_Tuercontroller_SendResetPwd_DataNotFound {
            get {
                return ResourceManager.GetString("_ErrorMsg_Tuercontroller_SendResetPwd_DataNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to der externe Authentication token für den Anlage konnte nicht aus der Database gelesen werden.
        /// </summary>
        internal static string _ErrorMsg_Tuercontroller_SendResetPwd_ExternalTokenNotFound {
            get {
                return ResourceManager.GetString("_ErrorMsg_Tuercontroller_SendResetPwd_ExternalTokenNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Der Anlage authentication token konnte nicht aus der Database gelesen werden.
        /// </summary>
        internal static string _ErrorMsg_Tuercontroller_SendResetPwd_MATNotFound {
            get {
                return ResourceManager.GetString("_ErrorMsg_Tuercontroller_SendResetPwd_MATNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to der IDM DataHub-Schlüssel konnten nicht aus der Database gelesen werden.
        /// </summary>
        internal static string _ErrorMsg_Tuercontroller_SendResetPwd_NoIdmDataHubsNotfound {
            get {
                return ResourceManager.GetString("_ErrorMsg_Tuercontroller_SendResetPwd_NoIdmDataHubsNotfound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fehler beim Erstellen des Berechtigungsprofils.
        /// </summary>
        internal static string _ErrorMsg_Tuercontroller_Sync_CreateBerechtigungprofil {
            get {
                return ResourceManager.GetString("_ErrorMsg_Tuercontroller_Sync_CreateBerechtigungprofil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to die daten konnten nicht richtig aus der Database gelesen werden.
        /// </summary>
        internal static string _ErrorMsg_Tuercontroller_Sync_DataNotFound {
            get {
                return ResourceManager.GetString("_ErrorMsg_Tuercontroller_Sync_DataNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to der externe Authentication token für den Anlage konnte nicht aus der Database gelesen werden.
        /// </summary>
        internal static string _ErrorMsg_Tuercontroller_Sync_ExternalTokenNotFound {
            get {
                return ResourceManager.GetString("_ErrorMsg_Tuercontroller_Sync_ExternalTokenNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Die URL für IDM DataHub ist nicht gültig.
        /// </summary>
        internal static string _ErrorMsg_Tuercontroller_Sync_InvalidUrl {
            get {
                return ResourceManager.GetString("_ErrorMsg_Tuercontroller_Sync_InvalidUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Der Anlage authentication token konnte nicht aus der Database gelesen werden.
        /// </summary>
        internal static string _ErrorMsg_Tuercontroller_Sync_MATNotFound {
            get {
                return ResourceManager.GetString("_ErrorMsg_Tuercontroller_Sync_MATNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to der IDM DataHub-Schlüssel konnten nicht aus der Database gelesen werden.
        /// </summary>
        internal static string _ErrorMsg_Tuercontroller_Sync_NoIdmDataHubsNotfound {
            get {
                return ResourceManager.GetString("_ErrorMsg_Tuercontroller_Sync_NoIdmDataHubsNotfound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keine IDM DataHub URL definiert. Bitte stellen Sie sicher, dass die URL auf der Datenbank definiert ist..
        /// </summary>
        internal static string _ErrorMsg_Tuercontroller_Sync_NoUrl {
            get {
                return ResourceManager.GetString("_ErrorMsg_Tuercontroller_Sync_NoUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RSA-Schlüssel konnte nicht gefunden werden.
        /// </summary>
        internal static string _ErrorMsg_Tuercontroller_Sync_RsaKeyNotfound {
            get {
                return ResourceManager.GetString("_ErrorMsg_Tuercontroller_Sync_RsaKeyNotfound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ein Türcontroller Status Eintrag zum diesem Türcontroller existiert bereits..
        /// </summary>
        internal static string _ErrorMsg_TuercontrollerStatus_Add_TuercontrollerExistiertBereits {
            get {
                return ResourceManager.GetString("_ErrorMsg_TuercontrollerStatus_Add_TuercontrollerExistiertBereits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ein Türcontroller Status Eintrag zum diesem Türcontroller existiert bereits..
        /// </summary>
        internal static string _ErrorMsg_TuercontrollerStatus_Edit_TuercontrollerExistiertBereits {
            get {
                return ResourceManager.GetString("_ErrorMsg_TuercontrollerStatus_Edit_TuercontrollerExistiertBereits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ein Anwesenheitsbereich mit diesem Name existiert bereits..
        /// </summary>
        internal static string _ErrorMsg_Verwaltungsbereich_Add_NameExistiertBereits {
            get {
                return ResourceManager.GetString("_ErrorMsg_Verwaltungsbereich_Add_NameExistiertBereits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ein Anwesenheitsbereich mit diesem Name existiert bereits..
        /// </summary>
        internal static string _ErrorMsg_Verwaltungsbereich_Edit_NameExistiertBereits {
            get {
                return ResourceManager.GetString("_ErrorMsg_Verwaltungsbereich_Edit_NameExistiertBereits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Für den Verwaltungsbereich gibt es schon diesen Eingang..
        /// </summary>
        internal static string _ErrorMsg_VerwaltungsbereichEingang_Add_ExistiertBereits {
            get {
                return ResourceManager.GetString("_ErrorMsg_VerwaltungsbereichEingang_Add_ExistiertBereits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Falsches Format. Anschauung des Formats .. -1(von) | -1(bis).
        /// </summary>
        internal static string _ErrorMsg_Zeitlinie_Validate_FalschesFormat {
            get {
                return ResourceManager.GetString("_ErrorMsg_Zeitlinie_Validate_FalschesFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Von muss kleiner als bis sein..
        /// </summary>
        internal static string _ErrorMsg_Zeitlinie_Validate_VonGroesserBis {
            get {
                return ResourceManager.GetString("_ErrorMsg_Zeitlinie_Validate_VonGroesserBis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eine Zeitzone mit diesem Name existiert bereits..
        /// </summary>
        internal static string _ErrorMsg_Zeitzone_Add_NameExistiertBereits {
            get {
                return ResourceManager.GetString("_ErrorMsg_Zeitzone_Add_NameExistiertBereits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eine Zeitzone mit diesem Name existiert bereits..
        /// </summary>
        internal static string _ErrorMsg_Zeitzone_Edit_NameExistiertBereits {
            get {
                return ResourceManager.GetString("_ErrorMsg_Zeitzone_Edit_NameExistiertBereits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ein Zutrittprofil mit diesem Name existiert bereits..
        /// </summary>
        internal static string _ErrorMsg_Zutrittsprofil_Add_NameExistiertBereits {
            get {
                return ResourceManager.GetString("_ErrorMsg_Zutrittsprofil_Add_NameExistiertBereits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ein Zutrittprofil mit diesem Name existiert bereits..
        /// </summary>
        internal static string _ErrorMsg_Zutrittsprofil_Edit_NameExistiertBereits {
            get {
                return ResourceManager.GetString("_ErrorMsg_Zutrittsprofil_Edit_NameExistiertBereits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Für das Zutrittsprofil gibt es schon diesen Eintrag..
        /// </summary>
        internal static string _ErrorMsg_ZutrittsprofilEingangZeitzone_Add_ExistiertBereits{
            get {
                return ResourceManager.GetString("_ErrorMsg_ZutrittsprofilEingangZeitzone_Add_ExistiertBereits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Für das Zutrittsprofil gibt es schon diesen Eintrag..
        /// </summary>
        internal static string _ErrorMsg_ZutrittsprofilEingangZeitzone_Edit_ExistiertBereits {
            get {
                return ResourceManager.GetString("_ErrorMsg_ZutrittsprofilEingangZeitzone_Edit_ExistiertBereits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Das Zutrittsprofil [{TokenProfil}], Eingang [{TokenEingang}] oder Zeitzone [{TokenZone}] Eintrag existiert nicht auf der Mandant Datenbank, der Vorgang konnte deswegen nicht starten..
        /// </summary>
        internal static string _ErrorMsg_ZutrittsprofilEingangZeitzone_Edit_ModelDataIncorrect {
            get {
                return ResourceManager.GetString("_ErrorMsg_ZutrittsprofilEingangZeitzone_Edit_ModelDataIncorrect", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Update Firmware wurde abgeschlossen. Bitte Aktualisieren Sie die Liste wieder um die aktuelle Version zu sehen..
        /// </summary>
        internal static string _Msg_Tuercontroller_Sync_Ok {
            get {
                return ResourceManager.GetString("_Msg_Tuercontroller_Sync_Ok", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feiertag.
        /// </summary>
        internal static string _Sondertag_Name_Feiertag {
            get {
                return ResourceManager.GetString("_Sondertag_Name_Feiertag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Halber Feiertag (Heiligabend und Silvester).
        /// </summary>
        internal static string _Sondertag_Name_HalberFeiertag {
            get {
                return ResourceManager.GetString("_Sondertag_Name_HalberFeiertag", resourceCulture);
            }
        }
        
        internal static string ErrorMsg_Person_Zeitzone_JustSondertagType1_IsAllowed {
            get {
                return ResourceManager.GetString("ErrorMsg_Person_Zeitzone_JustSondertagType1_IsAllowed", resourceCulture);
            }
        }
        
        internal static string Mandant_Sync_AddNewMandant_AddSondertag {
            get {
                return ResourceManager.GetString("Mandant_Sync_AddNewMandant_AddSondertag", resourceCulture);
            }
        }
        
        internal static string Mandant_Sync_AddNewMandant_AddZeitzone {
            get {
                return ResourceManager.GetString("Mandant_Sync_AddNewMandant_AddZeitzone", resourceCulture);
            }
        }
        
        internal static string Mandant_Sync_AddNewMandant_AddZeitzone_AddZeitlinie {
            get {
                return ResourceManager.GetString("Mandant_Sync_AddNewMandant_AddZeitzone_AddZeitlinie", resourceCulture);
            }
        }
        
        internal static string SchemaVersionHenceDORDALIXSupportsTimeZones {
            get {
                return ResourceManager.GetString("SchemaVersionHenceDORDALIXSupportsTimeZones", resourceCulture);
            }
        }
        
        internal static string Tuercontroller_DordalixGeraete_Name {
            get {
                return ResourceManager.GetString("Tuercontroller_DordalixGeraete_Name", resourceCulture);
            }
        }
        
        internal static string Zeitlinie_Typ_Custom {
            get {
                return ResourceManager.GetString("Zeitlinie_Typ_Custom", resourceCulture);
            }
        }
        
        internal static string Zeitlinie_Typ_IMMER {
            get {
                return ResourceManager.GetString("Zeitlinie_Typ_IMMER", resourceCulture);
            }
        }
        
        internal static string Zeitlinie_Typ_IMMER_Name {
            get {
                return ResourceManager.GetString("Zeitlinie_Typ_IMMER_Name", resourceCulture);
            }
        }
        
        internal static string Zeitlinie_Typ_NIE {
            get {
                return ResourceManager.GetString("Zeitlinie_Typ_NIE", resourceCulture);
            }
        }
        
        internal static string Zeitlinie_Typ_NIE_Name {
            get {
                return ResourceManager.GetString("Zeitlinie_Typ_NIE_Name", resourceCulture);
            }
        }
        
        internal static string Zeitzone_Typ_CUSTOM {
            get {
                return ResourceManager.GetString("Zeitzone_Typ_CUSTOM", resourceCulture);
            }
        }
        
        internal static string Zeitzone_Typ_IMMER {
            get {
                return ResourceManager.GetString("Zeitzone_Typ_IMMER", resourceCulture);
            }
        }
        
        internal static string Zeitzone_Typ_IMMER_Name {
            get {
                return ResourceManager.GetString("Zeitzone_Typ_IMMER_Name", resourceCulture);
            }
        }
        
        internal static string Zeitzone_Typ_NIE {
            get {
                return ResourceManager.GetString("Zeitzone_Typ_NIE", resourceCulture);
            }
        }
        
        internal static string Zeitzone_Typ_NIE_Name {
            get {
                return ResourceManager.GetString("Zeitzone_Typ_NIE_Name", resourceCulture);
            }
        }
    }
}
