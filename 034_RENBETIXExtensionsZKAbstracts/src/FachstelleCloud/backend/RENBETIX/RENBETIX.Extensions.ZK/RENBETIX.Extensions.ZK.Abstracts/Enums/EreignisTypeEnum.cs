namespace RENBETIX.Extensions.ZK.Abstracts.Enums
{
    /// <summary>
    /// Each member's number matches the code in its summary. The ranges 10–19, 30–39 and 41–49 have
    /// no members. Casting an int such as EreignisLogTyp to this enum never fails, so an unknown
    /// code gives an undefined value; Enum.IsDefined tells the two apart. Renumbering a member
    /// changes how every stored code is read.
    /// </summary>
    public enum EreignisTypeEnum : int
    {
        /// <summary>
        /// 0	zutrittFreigeben	Zutritt Freigegeben
        /// </summary>
        ZutrittFreigeben = 0,


        /// <summary>
        /// 1	zutrittVerweigern	Zutritt Verweigern
        /// </summary>
        ZutrittVerweigern = 1,


        /// <summary>
        /// 2	tuerFreigeben	Tür öffnen (aus Tastereingang)
        /// </summary>
        TuerFreigebenTaster = 2,


        /// <summary>
        /// 3	tuerGeoeffnet	Tür Geöffnet (Türalarm)
        /// </summary>
        TuerGeoeffnet = 3,


        /// <summary>
        /// 4	tuerUeberrwachungTimeout	Tür Überwachung Timeout (Türalarm)
        /// </summary>
        TuerUeberwachungTimeout = 4,


        /// <summary>
        /// 5	tuerGeschlossen	Tür wieder geschlossen (Türalarm)
        /// </summary>
        TuerGeschlossen = 5,


        /// <summary>
        /// 6	tuerAlarmEin	Türalarm
        /// </summary>
        TuerAlarmEin = 6,


        /// <summary>
        /// 7	tuerAlarmAus	Türalarm Zurücksetzen
        /// </summary>
        TuerAlarmAus = 7,


        /// <summary>
        /// 8	tuerDauerfreiEin	Dauerfreigabe Ein
        /// </summary>
        TuerDauerfreiEin = 8,


        /// <summary>
        /// 9	tuerDauerfreiAus	Dauerfreigabe Aus
        /// </summary>
        TuerDauerfreiAus = 9,


        /// <summary>
        /// 20	sabotageKontaktGeoeffnet	Sabotage-Kontakt (Gehäuse) Geöffnet
        /// </summary>
        SabotageKontaktGeoeffnet = 20,


        /// <summary>
        /// 21	sabotageKontaktGeschlossen	Sabotage-Kontakt (Gehäuse) Geschlossen
        /// </summary>
        SabotageKontaktGeschlossen = 21,


        /// <summary>
        /// 22	sabotageAlarmEin	Sabotagealarm Ein (Sabotagekontakt)
        /// </summary>
        SabotageAlarmEin = 22,


        /// <summary>
        /// 23	sabotageAlarmAus	Sabotagealarm Aus (Sabotagekontakt)
        /// </summary>
        SabotageAlarmAus = 23,


        /// <summary>
        /// 24	modulBoot	Modul mit RS485 Adresse wurde am Wegeelement erkannt
        /// </summary>
        ModulBoot = 24,


        /// <summary>
        /// 25	modulOnline	Modul gestartet und online
        /// </summary>
        ModulOnline = 25,


        /// <summary>
        /// 26	emaStatusGeschlossen	EMA-Meldeeinheit Zustands-Objekt "Status" geschlossen
        /// </summary>
        EmaStatusGeschlossen = 26,


        /// <summary>
        /// 27	emaStatusGeoeffnet	EMA-Meldeeinheit Zustands-Objekt "Status" geöffnet
        /// </summary>
        EmaStatusGeoeffnet = 27,


        /// <summary>
        /// 28	emaMeldelinieGeschlossen	EMA-Meldeeinheit Meldelinie geschlossen
        /// </summary>
        EmaMeldelinieGeschlossen = 28,


        /// <summary>
        /// 29	emaMeldelinieGeoeffnet	EMA-Meldeeinheit Meldelinie geöffnet
        /// </summary>
        EmaMeldelinieGeoeffnet = 29,


        /// <summary>
        /// 40	berechtigungsprofilUpdate	Berechtigungsprofil an Terminal/Ausweis/Wegelement geschickt
        /// </summary>
        BerechtigungsprofilUpdate = 40,


        /// <summary>
        /// 50	WriteCardDataFailed	Schreibversuch der Kartendaten gescheitert 
        /// </summary>
        WriteCardDataFailed = 50,


        /// <summary>
        /// 51	WriteCardDataSuccess	Schreibversuch der Kartendaten erfolgreich 
        /// </summary>
        WriteCardDataSuccess = 51,
        /// <summary>
        /// Alias with the same value 0 as ZutrittFreigeben, so the two compare equal and ToString
        /// of 0 may return either name.
        /// </summary>
        Freigabe = ZutrittFreigeben
    }
}
