namespace RENBETIX.Extensions.BerechtigungsProfil.Resources {
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ContractText {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ContractText() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RENBETIX.Extensions.BerechtigungsProfil.Resources.ContractText", typeof(ContractText).Assembly);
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
        ///   Looks up a localized string similar to Ungültiger Wert '{0}' für Berechtigungsgueltigkeit.Dauer..
        /// </summary>
        internal static string Msg_BerechtigungsgueltigkeitDauerInvalidValue {
            get {
                return ResourceManager.GetString("Msg_BerechtigungsgueltigkeitDauerInvalidValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ungültiger Berechtigungsgueltigkeit.DauerTyp '{0}' bei Person '{1}'..
        /// </summary>
        internal static string Msg_BerechtigungsgueltigkeitDauerTypPersonBerechtigungsgueltigkeit {
            get {
                return ResourceManager.GetString("Msg_BerechtigungsgueltigkeitDauerTypPersonBerechtigungsgueltigkeit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ungültiges Datum '{0}' eines Sondertags im Kalender..
        /// </summary>
        internal static string Msg_DatumSondertagKalender {
            get {
                return ResourceManager.GetString("Msg_DatumSondertagKalender", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ungültige DordalixId '{0}' eines Eingangs..
        /// </summary>
        internal static string Msg_DordalixIdEingang {
            get {
                return ResourceManager.GetString("Msg_DordalixIdEingang", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DordalixId {0} des Eingangs '{1}' liegt nicht im Bereich 0..16383..
        /// </summary>
        internal static string Msg_EingangDordalixIdNotInRange {
            get {
                return ResourceManager.GetString("Msg_EingangDordalixIdNotInRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DordalixId {0} des Eingangs '{1}' ist nicht eindeutig..
        /// </summary>
        internal static string Msg_EingangDordalixIdNotUnique {
            get {
                return ResourceManager.GetString("Msg_EingangDordalixIdNotUnique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DordalixId {0} der EingangGruppe '{1}' liegt nicht im Bereich 0..255..
        /// </summary>
        internal static string Msg_EingangGruppeDordalixIdNotInRange {
            get {
                return ResourceManager.GetString("Msg_EingangGruppeDordalixIdNotInRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DordalixId {0} der EingangGruppe '{1}' ist nicht eindeutig..
        /// </summary>
        internal static string Msg_EingangGruppeDordalixIdNotUnique {
            get {
                return ResourceManager.GetString("Msg_EingangGruppeDordalixIdNotUnique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Token '{0}' der EingangGruppe ist nicht eindeutig..
        /// </summary>
        internal static string Msg_EingangGruppeIdNotUnique {
            get {
                return ResourceManager.GetString("Msg_EingangGruppeIdNotUnique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Token '{0}' des Eingangs ist nicht eindeutig..
        /// </summary>
        internal static string Msg_EingangIdNotUnique {
            get {
                return ResourceManager.GetString("Msg_EingangIdNotUnique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ungültiger Wert '{0}' für Berechtigungsgueltigkeit.DauerTyp einer Person..
        /// </summary>
        internal static string Msg_EnumBerechtigungsgueltigkeitDauerTypPersonBerechtigungsgueltigkeit {
            get {
                return ResourceManager.GetString("Msg_EnumBerechtigungsgueltigkeitDauerTypPersonBerechtigungsgueltigkeit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ungültiger Betriebsmodus '{0}' in einer EingangZeitRegel des Eingangs '{1}'..
        /// </summary>
        internal static string Msg_EnumBetriebsmodus {
            get {
                return ResourceManager.GetString("Msg_EnumBetriebsmodus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ungültiger Wert '{0}' für Betriebsmodus einer EingangZeitRegel..
        /// </summary>
        internal static string Msg_EnumBetriebsmodusEingangzeitRegel {
            get {
                return ResourceManager.GetString("Msg_EnumBetriebsmodusEingangzeitRegel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ungültiger IdentMedium-Typ '{0}' bei Person '{1}'..
        /// </summary>
        internal static string Msg_EnumIdentMediumTyp {
            get {
                return ResourceManager.GetString("Msg_EnumIdentMediumTyp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ungültiger Wert '{0}' für Typ eines IdentMediums..
        /// </summary>
        internal static string Msg_EnumIdentMediumTypIdentmedium {
            get {
                return ResourceManager.GetString("Msg_EnumIdentMediumTypIdentmedium", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ungültiger Sondertagtyp '{0}' am Kalendertag '{1}'..
        /// </summary>
        internal static string Msg_EnumSondertagKalender {
            get {
                return ResourceManager.GetString("Msg_EnumSondertagKalender", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ungültige Sondertage '{0}' in einer Zeitregel von '{1}'..
        /// </summary>
        internal static string Msg_EnumSondertageEingangZeitRegel {
            get {
                return ResourceManager.GetString("Msg_EnumSondertageEingangZeitRegel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ungültiger Wert '{0}' für Sondertage einer EingangZeitRegel..
        /// </summary>
        internal static string Msg_EnumSondertageEingangzeitRegel2 {
            get {
                return ResourceManager.GetString("Msg_EnumSondertageEingangzeitRegel2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ungültiger Wert '{0}' für SondertagTyp eines Sondertags im Kalender..
        /// </summary>
        internal static string Msg_EnumSondertageKalender {
            get {
                return ResourceManager.GetString("Msg_EnumSondertageKalender", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ungültiger Wert '{0}' für Sondertage einer PersonZeitRegel..
        /// </summary>
        internal static string Msg_EnumSondertagePersonzeitRegel2 {
            get {
                return ResourceManager.GetString("Msg_EnumSondertagePersonzeitRegel2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ungültiger TypToken '{0}' in einer PersonZeitRegel der Person '{1}'..
        /// </summary>
        internal static string Msg_EnumTypGlobalIdPersonZeitRegel {
            get {
                return ResourceManager.GetString("Msg_EnumTypGlobalIdPersonZeitRegel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ungültiger Wert '{0}' für TypToken einer PersonZeitRegel..
        /// </summary>
        internal static string Msg_EnumTypTokenPersonzeitRegel {
            get {
                return ResourceManager.GetString("Msg_EnumTypTokenPersonzeitRegel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ungültige Wochentage '{0}' in einer Zeitregel von '{1}'..
        /// </summary>
        internal static string Msg_EnumWochentageEingangZeitRegel {
            get {
                return ResourceManager.GetString("Msg_EnumWochentageEingangZeitRegel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ungültiger Wert '{0}' für Wochentage einer EingangZeitRegel..
        /// </summary>
        internal static string Msg_EnumWochentageEingangzeitRegel2 {
            get {
                return ResourceManager.GetString("Msg_EnumWochentageEingangzeitRegel2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ungültiger Wert '{0}' für Wochentage einer PersonZeitRegel..
        /// </summary>
        internal static string Msg_EnumWochentagePersonzeitRegel2 {
            get {
                return ResourceManager.GetString("Msg_EnumWochentagePersonzeitRegel2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ungültiges GueltigBis '{0}' in einer EingangZeitRegel des Eingangs '{1}'..
        /// </summary>
        internal static string Msg_GueltigBisEingangZeitRegel {
            get {
                return ResourceManager.GetString("Msg_GueltigBisEingangZeitRegel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ungültiges GueltigBis '{0}' der Person '{1}'..
        /// </summary>
        internal static string Msg_GueltigBisPerson {
            get {
                return ResourceManager.GetString("Msg_GueltigBisPerson", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ungültiges GueltigBis '{0}' in einer PersonZeitRegel der Person '{1}'..
        /// </summary>
        internal static string Msg_GueltigBisPersonZeitRegel {
            get {
                return ResourceManager.GetString("Msg_GueltigBisPersonZeitRegel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ungültiges GueltigVon '{0}' in einer EingangZeitRegel des Eingangs '{1}'..
        /// </summary>
        internal static string Msg_GueltigVonEingangZeitRegel {
            get {
                return ResourceManager.GetString("Msg_GueltigVonEingangZeitRegel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GueltigVon '{0}' liegt nach GueltigBis '{1}' bei '{2}'..
        /// </summary>
        internal static string Msg_GueltigVonGroesserGueltigBisEingangZeitRegel {
            get {
                return ResourceManager.GetString("Msg_GueltigVonGroesserGueltigBisEingangZeitRegel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GueltigVon '{0}' liegt nach GueltigBis '{1}' in einer PersonZeitRegel der Person '{2}'..
        /// </summary>
        internal static string Msg_GueltigVonGroesserGueltigBisPersonZeitRegel {
            get {
                return ResourceManager.GetString("Msg_GueltigVonGroesserGueltigBisPersonZeitRegel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ungültiges GueltigVon '{0}' der Person '{1}'..
        /// </summary>
        internal static string Msg_GueltigVonPerson {
            get {
                return ResourceManager.GetString("Msg_GueltigVonPerson", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ungültiges GueltigVon '{0}' in einer PersonZeitRegel der Person '{1}'..
        /// </summary>
        internal static string Msg_GueltigVonPersonZeitRegel {
            get {
                return ResourceManager.GetString("Msg_GueltigVonPersonZeitRegel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IdentMedium-Key '{2}' der Person '{0}' ist bereits der Person '{1}' zugeordnet..
        /// </summary>
        internal static string Msg_IdentMediumKeyNotUnique {
            get {
                return ResourceManager.GetString("Msg_IdentMediumKeyNotUnique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IdentMedium ohne Key bei Person '{0}'..
        /// </summary>
        internal static string Msg_IdentMediumKeyNull {
            get {
                return ResourceManager.GetString("Msg_IdentMediumKeyNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ungültiger Wert '{0}' für IgnoreZutrittsWiederholverzoegerung eines IdentMediums (erlaubt: 0 oder 1)..
        /// </summary>
        internal static string Msg_IgnoreZutrittsWiederholverzoegerungIdentmedium {
            get {
                return ResourceManager.GetString("Msg_IgnoreZutrittsWiederholverzoegerungIdentmedium", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ungültiger Wert '{0}' für IstVerbot einer PersonZeitRegel (erlaubt: 0 oder 1)..
        /// </summary>
        internal static string Msg_IstVerbotPersonzeitRegel {
            get {
                return ResourceManager.GetString("Msg_IstVerbotPersonzeitRegel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Token '{0}' der Person ist nicht eindeutig..
        /// </summary>
        internal static string Msg_PersonIdNotUnique {
            get {
                return ResourceManager.GetString("Msg_PersonIdNotUnique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ungültiger Wert '{0}' für RegelPrio einer EingangZeitRegel..
        /// </summary>
        internal static string Msg_RegelPrioEingangzeitRegel {
            get {
                return ResourceManager.GetString("Msg_RegelPrioEingangzeitRegel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ungültiger Wert '{0}' für RegelPrio einer PersonZeitRegel..
        /// </summary>
        internal static string Msg_RegelprioPersonzeitRegel {
            get {
                return ResourceManager.GetString("Msg_RegelprioPersonzeitRegel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Datum '{0}' ist im Kalender mehrfach vorhanden..
        /// </summary>
        internal static string Msg_SondertagDatumNotUnique {
            get {
                return ResourceManager.GetString("Msg_SondertagDatumNotUnique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ungültige ZeitBis '{0}' in einer EingangZeitRegel des Eingangs '{1}' (Format HH:mm)..
        /// </summary>
        internal static string Msg_ZeitBisEingangZeitRegel {
            get {
                return ResourceManager.GetString("Msg_ZeitBisEingangZeitRegel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ungültige ZeitBis '{0}' in einer PersonZeitRegel der Person '{1}' (Format HH:mm)..
        /// </summary>
        internal static string Msg_ZeitBisPersonZeitRegel {
            get {
                return ResourceManager.GetString("Msg_ZeitBisPersonZeitRegel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ungültige ZeitVon '{0}' in einer EingangZeitRegel des Eingangs '{1}' (Format HH:mm)..
        /// </summary>
        internal static string Msg_ZeitVonEingangZeitRegel {
            get {
                return ResourceManager.GetString("Msg_ZeitVonEingangZeitRegel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ZeitVon '{0}' liegt nach ZeitBis '{1}' in einer EingangZeitRegel des Eingangs '{2}'..
        /// </summary>
        internal static string Msg_ZeitVonGroesserZeitBisEingangZeitRegel {
            get {
                return ResourceManager.GetString("Msg_ZeitVonGroesserZeitBisEingangZeitRegel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ZeitVon '{0}' liegt nach ZeitBis '{1}' in einer PersonZeitRegel der Person '{2}'..
        /// </summary>
        internal static string Msg_ZeitVonGroesserZeitBisPersonZeitRegel {
            get {
                return ResourceManager.GetString("Msg_ZeitVonGroesserZeitBisPersonZeitRegel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ungültige ZeitVon '{0}' in einer PersonZeitRegel der Person '{1}' (Format HH:mm)..
        /// </summary>
        internal static string Msg_ZeitVonPersonZeitRegel {
            get {
                return ResourceManager.GetString("Msg_ZeitVonPersonZeitRegel", resourceCulture);
            }
        }
    }
}
