namespace ZENVELIX.Service.NSwag
{
    public enum AktionScannenEnum
    {
    }

    public enum ArbeitskalenderAnsichtEnum
    {
    }

    public enum ArbeitskalenderEintragTypeEnum
    {
    }

    public enum ArbeitskalenderIntervallTypeEnum
    {
    }

    public enum BuchungsTypeEnum
    {
        Unbekannt = 0,

        Kommen = 1,

        Gehen = 2,

        KommenDienst = 4,

        GehenDienst = 8,

        PausenBeginn = 16,

        PausenEnde = 32,

        Beginn = 64,

        Ende = 128,

        Ressourcenbuchung = 256,

        EnrollFinger = 512,

        TagesEnde = 32768,

        Tueroeffnung = 131072,
    }

    public enum BuchungsoptionVerarbeitungsschrittIntervallzeitEnum
    {
    }

    public enum BuchungsoptionVerarbeitungsschrittTypEnum
    {
    }

    public enum BuchungstypEnum
    {
    }

    public enum BusinessLogKategorieEnum
    {
    }

    public enum DienstDauerTypeEnum
    {
    }

    public enum DienstEinteilungIntervalTypeEnum
    {
    }

    public enum DienstplanungDienstWiederholungEnum
    {
    }

    public enum EreignisIntervallFehlerTypeEnum
    {
    }

    public enum EreignisIntervallStatusTypeEnum
    {
    }

    public enum EreignisQuellTypeEnum
    {
    }

    public enum FehlzeitArtBasisLohnfortzahlungEnum
    {
    }

    public enum FehlzeitArtKalenderEintragbarkeitEnum
    {
    }

    public enum FehlzeitSollBerechnungsTypEnum
    {
    }

    public enum KalenderEintragTypeEnum
    {
    }

    public enum KalenderExportAusgabeformatEnum
    {
    }

    public enum KontoinformationKontoTypeEnum
    {
    }

    public enum KontoinformationUrlaubskontoEnum
    {
    }

    public enum KontoinformationZeitkontoWertermittlungEnum
    {
    }

    public enum KorrekturbedarfsmeldungAnwendungstagEnum
    {
    }

    public enum LeistungserfassungsfeldEnum
    {
    }

    public enum LohnartWertermittlungEnum
    {
    }

    public enum LohnartZeitkontoKontoTypEnum
    {
    }

    public enum LohnartZeitkontoUrlaubskontoEnum
    {
    }

    public enum LohnschnittstelleAbrechnungsmonatEnum
    {
    }

    public enum LohnschnittstelleAusgabeformatEnum
    {
    }

    public enum MandantEinstellungEnum
    {
    }

    public enum MessageErlaubnisEnum
    {
    }

    public enum ModelEditabilityEnum
    {
    }

    public enum PlanIntervallTypeEnum
    {
    }

    public enum RundungstypEnum
    {
    }

    public enum StundenFormatEnum
    {
    }

    public enum VerbuchungsregelZuordnungstypEnum
    {
    }

    public enum WorkflowStatusEnum
    {
    }

    public enum ZEAutomatikmodusEnum
    {
        Off = 0,

        Voreinstellung = 1,

        Buchungslogik = 2,
    }

    public enum ZEBuchungslogikDefaultAktionEnum
    {
        Unknown = 0,

        Start = 1,

        Unerwartet = 2,

        Optional = 3,
    }

    public enum ZeiterfassungsgeraetTypKategorieEnum
    {
    }

    public enum ZeitkontoAmpelEnum
    {
    }

    public enum ZeitkontoEinheitEnum
    {
    }

    public enum ZuschlagprofilIntervallZeitbasisEnum
    {
    }
}
