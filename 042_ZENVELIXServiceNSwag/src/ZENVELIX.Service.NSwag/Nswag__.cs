namespace ZENVELIX.Service.NSwag
{
	/// <summary>
	/// Mitarbeitertagessummen
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class MitarbeiterTagSummaryModel : ZENVELIX.Service.NSwag.DefaultModel
	{
		/// <summary>	
		/// Referenz auf Mitarbeiter
		/// </summary>
		[Newtonsoft.Json.JsonProperty("RefIdMitarbeiter", Required = Newtonsoft.Json.Required.Always)]
		public System.Guid RefIdMitarbeiter { get; set; }

		/// <summary>	
		/// Datum
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Datum", Required = Newtonsoft.Json.Required.Always)]
		public System.DateTime Datum { get; set; }

		/// <summary>	
		/// Kommen
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Kommen", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, Required = Newtonsoft.Json.Required.Default)]
		public System.DateTime? Kommen { get; set; }

		/// <summary>	
		/// Gehen
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Gehen", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, Required = Newtonsoft.Json.Required.Default)]
		public System.DateTime? Gehen { get; set; }

		/// <summary>	
		/// Fehlerhaftkennzeichen
		/// </summary>
		[Newtonsoft.Json.JsonProperty("IsFehlerhaft", Required = Newtonsoft.Json.Required.Always)]
		public bool IsFehlerhaft { get; set; }

		/// <summary>	
		/// geleistete Arbeitsdauer
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Arbeitsdauer", Required = Newtonsoft.Json.Required.Always)]
		public int Arbeitsdauer { get; set; }

		/// <summary>	
		/// vorgegebene Pausendauer, die abzuziehen ist
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Pausendauer", Required = Newtonsoft.Json.Required.Always)]
		public int Pausendauer { get; set; }

		/// <summary>	
		/// Pausendauerdifferenz
		/// </summary>
		[Newtonsoft.Json.JsonProperty("PausenAbzugdauer", Required = Newtonsoft.Json.Required.Always)]
		public int PausenAbzugdauer { get; set; }

		/// <summary>	
		/// nicht anrechenbare Rahmendauer
		/// </summary>
		[Newtonsoft.Json.JsonProperty("AusserRahmendauer", Required = Newtonsoft.Json.Required.Always)]
		public int AusserRahmendauer { get; set; }

		/// <summary>	
		/// Saldo geleistete Arbeitsdauer - (Pausendauer + Pauseabzugdauer + Ausserrahmendauer)
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Saldodauer", Required = Newtonsoft.Json.Required.Always)]
		public int Saldodauer { get; set; }

		/// <summary>	
		/// Anwesenheit
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Anwesenheitdauer", Required = Newtonsoft.Json.Required.Always)]
		public int Anwesenheitdauer { get; set; }

		/// <summary>	
		/// Kappung des Guthabens nach Saldozuschlag
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Saldoguthabenkappungdauer", Required = Newtonsoft.Json.Required.Always)]
		public int Saldoguthabenkappungdauer { get; set; }

		/// <summary>	
		/// Kappung der Schuld nach Saldozuschlag
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Saldoschuldenkappungdauer", Required = Newtonsoft.Json.Required.Always)]
		public int Saldoschuldenkappungdauer { get; set; }

		/// <summary>	
		/// Schwellwertüberstunden-Summe
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Ueberstunden1dauer", Required = Newtonsoft.Json.Required.Always)]
		public int Ueberstunden1dauer { get; set; }

		/// <summary>	
		/// Überschreitungsüberstunden-Summe
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Ueberstunden2dauer", Required = Newtonsoft.Json.Required.Always)]
		public int Ueberstunden2dauer { get; set; }

		/// <summary>	
		/// Nachtschicht1-Summe
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Nacht1dauer", Required = Newtonsoft.Json.Required.Always)]
		public int Nacht1dauer { get; set; }

		/// <summary>	
		/// Nachtschicht2-Summe
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Nacht2dauer", Required = Newtonsoft.Json.Required.Always)]
		public int Nacht2dauer { get; set; }

		/// <summary>	
		/// Überschreitungssonntagsstunden-Summe
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Sonntagdauer", Required = Newtonsoft.Json.Required.Always)]
		public int Sonntagdauer { get; set; }

		/// <summary>	
		/// Überschreitungssamstagsstunden-Summe
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Samstagdauer", Required = Newtonsoft.Json.Required.Always)]
		public int Samstagdauer { get; set; }

		/// <summary>	
		/// Spätschicht-Summe
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Spaetdauer", Required = Newtonsoft.Json.Required.Always)]
		public int Spaetdauer { get; set; }

		/// <summary>	
		/// Feiertagsstunden1-Summe
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Feiertag1dauer", Required = Newtonsoft.Json.Required.Always)]
		public int Feiertag1dauer { get; set; }

		/// <summary>	
		/// Feiertagsstunden2-Summe
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Feiertag2dauer", Required = Newtonsoft.Json.Required.Always)]
		public int Feiertag2dauer { get; set; }

		/// <summary>	
		/// Urlaubstage-Summe in DezimalStufen an Arbeitstagen
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Urlaubstage", Required = Newtonsoft.Json.Required.Always)]
		public decimal Urlaubstage { get; set; }

		/// <summary>	
		/// Kranktage-Summe in DezimalStufen an Arbeitstagen
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Kranktage", Required = Newtonsoft.Json.Required.Always)]
		public decimal Kranktage { get; set; }

		/// <summary>	
		/// Feiertage-Summe in DezimalStufen
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Feiertage", Required = Newtonsoft.Json.Required.Always)]
		public decimal Feiertage { get; set; }

		/// <summary>	
		/// Sollarbeitstage in DezimalStufen
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Sollarbeitstage", Required = Newtonsoft.Json.Required.Always)]
		public decimal Sollarbeitstage { get; set; }

		/// <summary>	
		/// Nachtschicht3-Summe
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Nacht3dauer", Required = Newtonsoft.Json.Required.Always)]
		public int Nacht3dauer { get; set; }

		/// <summary>	
		/// Nachtschicht4-Summe
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Nacht4dauer", Required = Newtonsoft.Json.Required.Always)]
		public int Nacht4dauer { get; set; }

		/// <summary>	
		/// Feiertagsstunden3-Summe
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Feiertag3dauer", Required = Newtonsoft.Json.Required.Always)]
		public int Feiertag3dauer { get; set; }

		/// <summary>	
		/// Feiertagsstunden4-Summe
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Feiertag4dauer", Required = Newtonsoft.Json.Required.Always)]
		public int Feiertag4dauer { get; set; }

		/// <summary>	
		/// Sonntagsstunden2-Summe
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Sonntag2dauer", Required = Newtonsoft.Json.Required.Always)]
		public int Sonntag2dauer { get; set; }

		/// <summary>	
		/// Mehrarbeitsstunden1-Summe
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Ueberstunden3dauer", Required = Newtonsoft.Json.Required.Always)]
		public int Ueberstunden3dauer { get; set; }

		/// <summary>	
		/// Mehrarbeitsstunden2-Summe
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Ueberstunden4dauer", Required = Newtonsoft.Json.Required.Always)]
		public int Ueberstunden4dauer { get; set; }

		/// <summary>	
		/// Schichtstunden-Summe
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Schichtdauer", Required = Newtonsoft.Json.Required.Always)]
		public int Schichtdauer { get; set; }

		/// <summary>	
		/// Dienstgangdauer
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Dienstgangdauer", Required = Newtonsoft.Json.Required.Always)]
		public int Dienstgangdauer { get; set; }

		/// <summary>	
		/// Bereitschaftsdauer
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Bereitschaftdauer", Required = Newtonsoft.Json.Required.Always)]
		public int Bereitschaftdauer { get; set; }

		/// <summary>	
		/// Bereitschaftseinsatzdauer
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Bereitschafteinsatzdauer", Required = Newtonsoft.Json.Required.Always)]
		public int Bereitschafteinsatzdauer { get; set; }

		/// <summary>	
		/// Kurzpausenzeitdauer
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Kurzpausedauer", Required = Newtonsoft.Json.Required.Always)]
		public int Kurzpausedauer { get; set; }

		/// <summary>	
		/// Unterbrechungszeitdauer
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Unterbrechungdauer", Required = Newtonsoft.Json.Required.Always)]
		public int Unterbrechungdauer { get; set; }

		/// <summary>	
		/// Tageskappungsdauer
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Tageskappungdauer", Required = Newtonsoft.Json.Required.Always)]
		public int Tageskappungdauer { get; set; }

		/// <summary>	
		/// Gerundetdauer
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Gerundetdauer", Required = Newtonsoft.Json.Required.Always)]
		public int Gerundetdauer { get; set; }

		/// <summary>	
		/// Auszahlungsdauer
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Auszahlungdauer", Required = Newtonsoft.Json.Required.Always)]
		public int Auszahlungdauer { get; set; }

		/// <summary>	
		/// Tagessaldodauer
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Tagessaldodauer", Required = Newtonsoft.Json.Required.Always)]
		public int Tagessaldodauer { get; set; }

		/// <summary>	
		/// Wochensaldodauer
		/// </summary>
		[Newtonsoft.Json.JsonProperty("SaldoWochedauer", Required = Newtonsoft.Json.Required.Always)]
		public int SaldoWochedauer { get; set; }

		/// <summary>	
		/// Monatsaldodauer
		/// </summary>
		[Newtonsoft.Json.JsonProperty("SaldoMonatdauer", Required = Newtonsoft.Json.Required.Always)]
		public int SaldoMonatdauer { get; set; }

		/// <summary>	
		/// Zeitkontodauer1
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Saldo1dauer", Required = Newtonsoft.Json.Required.Always)]
		public int Saldo1dauer { get; set; }

		/// <summary>	
		/// Zeitkontodauer2
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Saldo2dauer", Required = Newtonsoft.Json.Required.Always)]
		public int Saldo2dauer { get; set; }

		/// <summary>	
		/// Zeitkontodauer3
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Saldo3dauer", Required = Newtonsoft.Json.Required.Always)]
		public int Saldo3dauer { get; set; }

		/// <summary>	
		/// Zeitkontodauer4
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Saldo4dauer", Required = Newtonsoft.Json.Required.Always)]
		public int Saldo4dauer { get; set; }

		/// <summary>	
		/// Zeitkontodauer5
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Saldo5dauer", Required = Newtonsoft.Json.Required.Always)]
		public int Saldo5dauer { get; set; }

		/// <summary>	
		/// Zeitkontodauer6
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Saldo6dauer", Required = Newtonsoft.Json.Required.Always)]
		public int Saldo6dauer { get; set; }

		/// <summary>	
		/// Zeitkontodauer7
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Saldo7dauer", Required = Newtonsoft.Json.Required.Always)]
		public int Saldo7dauer { get; set; }

		/// <summary>	
		/// Zeitkontodauer8
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Saldo8dauer", Required = Newtonsoft.Json.Required.Always)]
		public int Saldo8dauer { get; set; }

		/// <summary>	
		/// Schichttage in DezimalStufen
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Schichttage", Required = Newtonsoft.Json.Required.Always)]
		public decimal Schichttage { get; set; }

		/// <summary>	
		/// Nachtschichttage in DezimalStufen
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Nachtschichttage", Required = Newtonsoft.Json.Required.Always)]
		public decimal Nachtschichttage { get; set; }

		/// <summary>	
		/// Bereitschafttage in DezimalStufen
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Bereitschafttage", Required = Newtonsoft.Json.Required.Always)]
		public decimal Bereitschafttage { get; set; }

		/// <summary>	
		/// Urlaubszeitdauer
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Urlaubdauer", Required = Newtonsoft.Json.Required.Always)]
		public int Urlaubdauer { get; set; }

		/// <summary>	
		/// Krankzeitdauer
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Krankdauer", Required = Newtonsoft.Json.Required.Always)]
		public int Krankdauer { get; set; }

		/// <summary>	
		/// Plansollzeit im Tag. (Ohne Pause)
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Plansolldauer", Required = Newtonsoft.Json.Required.Always)]
		public int Plansolldauer { get; set; }

		/// <summary>	
		/// Grundplansollzeit im Tag. (Ohne Pause)
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Grundplansolldauer", Required = Newtonsoft.Json.Required.Always)]
		public int Grundplansolldauer { get; set; }

		/// <summary>	
		/// beginn des schwellwertfreien Bereichs
		/// </summary>
		[Newtonsoft.Json.JsonProperty("RahmenzeitVonDatetime", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, Required = Newtonsoft.Json.Required.Default)]
		public System.DateTime? RahmenzeitVonDatetime { get; set; }

		/// <summary>	
		/// End des schwellwertfreien Bereichs
		/// </summary>
		[Newtonsoft.Json.JsonProperty("RahmenzeitBisDatetime", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, Required = Newtonsoft.Json.Required.Default)]
		public System.DateTime? RahmenzeitBisDatetime { get; set; }

		/// <summary>	
		/// Informationdefinition
		/// </summary>
		[Newtonsoft.Json.JsonProperty("FehlzeitAnzahl", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, Required = Newtonsoft.Json.Required.Default)]
		public decimal? FehlzeitAnzahl { get; set; }

		/// <summary>	
		/// Informationdefinition
		/// </summary>
		[Newtonsoft.Json.JsonProperty("FehlzeitName", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, Required = Newtonsoft.Json.Required.Default)]
		public string FehlzeitName { get; set; }

		/// <summary>	
		/// Informationdefinition
		/// </summary>
		[Newtonsoft.Json.JsonProperty("FehlzeitSymbol", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, Required = Newtonsoft.Json.Required.Default)]
		public string FehlzeitSymbol { get; set; }

		/// <summary>	
		/// Informationdefinition
		/// </summary>
		[Newtonsoft.Json.JsonProperty("FehlzeitFarbeHintergrund", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, Required = Newtonsoft.Json.Required.Default)]
		public string FehlzeitFarbeHintergrund { get; set; }

		/// <summary>	
		/// Vertragssollzeit im Tag. (Ohne Pause)
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Vertragssolldauer", Required = Newtonsoft.Json.Required.Always)]
		public int Vertragssolldauer { get; set; }

		/// <summary>	
		/// Kurzbezeichnung
		/// </summary>
		[Newtonsoft.Json.JsonProperty("TagesmodellGrundplanName", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, Required = Newtonsoft.Json.Required.Default)]
		public string TagesmodellGrundplanName { get; set; }

		/// <summary>	
		/// Tagessymbol
		/// </summary>
		[Newtonsoft.Json.JsonProperty("TagesmodellGrundplanSymbol", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, Required = Newtonsoft.Json.Required.Default)]
		public string TagesmodellGrundplanSymbol { get; set; }

		/// <summary>	
		/// Tagesfarbe
		/// </summary>
		[Newtonsoft.Json.JsonProperty("TagesmodellGrundplanFarbeHintergrund", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, Required = Newtonsoft.Json.Required.Default)]
		public string TagesmodellGrundplanFarbeHintergrund { get; set; }

		/// <summary>	
		/// Kurzbezeichnung
		/// </summary>
		[Newtonsoft.Json.JsonProperty("TagesmodellEintragName", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, Required = Newtonsoft.Json.Required.Default)]
		public string TagesmodellEintragName { get; set; }

		/// <summary>	
		/// Tagessymbol
		/// </summary>
		[Newtonsoft.Json.JsonProperty("TagesmodellEintragSymbol", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, Required = Newtonsoft.Json.Required.Default)]
		public string TagesmodellEintragSymbol { get; set; }

		/// <summary>	
		/// Tagesfarbe
		/// </summary>
		[Newtonsoft.Json.JsonProperty("TagesmodellEintragFarbeHintergrund", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, Required = Newtonsoft.Json.Required.Default)]
		public string TagesmodellEintragFarbeHintergrund { get; set; }

		/// <summary>	
		/// Name des Wochenmodells
		/// </summary>
		[Newtonsoft.Json.JsonProperty("WochenmodellName", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, Required = Newtonsoft.Json.Required.Default)]
		public string WochenmodellName { get; set; }

		/// <summary>	
		/// Name des Vertragssollmodells
		/// </summary>
		[Newtonsoft.Json.JsonProperty("VertragssollmodellName", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, Required = Newtonsoft.Json.Required.Default)]
		public string VertragssollmodellName { get; set; }

		/// <summary>	
		/// Informationdefinition
		/// </summary>
		[Newtonsoft.Json.JsonProperty("BetriebskalenderTagName", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, Required = Newtonsoft.Json.Required.Default)]
		public string BetriebskalenderTagName { get; set; }

		/// <summary>	
		/// Informationdefinition
		/// </summary>
		[Newtonsoft.Json.JsonProperty("BetriebskalenderTagSymbol", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, Required = Newtonsoft.Json.Required.Default)]
		public string BetriebskalenderTagSymbol { get; set; }

		/// <summary>	
		/// Informationdefinition
		/// </summary>
		[Newtonsoft.Json.JsonProperty("BetriebskalenderTagFarbeHintergrund", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, Required = Newtonsoft.Json.Required.Default)]
		public string BetriebskalenderTagFarbeHintergrund { get; set; }

		/// <summary>	
		/// Namen aller Arbeitszeiten. Liste von Kurzbezeichnungen der Zeitbuchungen
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Arbeitszeiten", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, Required = Newtonsoft.Json.Required.Default)]
		public System.Collections.Generic.ICollection<string> Arbeitszeiten { get; set; }

		/// <summary>	
		/// Listen die Kurzbezeichnungen der Mitarbeiterkategorie
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Mitarbeiterkategorien", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, Required = Newtonsoft.Json.Required.Default)]
		public string Mitarbeiterkategorien { get; set; }

		/// <summary>	
		/// Liste der Kurzbezeichnungen der Buchungsstellen
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Verbuchungen", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, Required = Newtonsoft.Json.Required.Default)]
		public string Verbuchungen { get; set; }

		/// <summary>	
		/// Existenz Zeitbuchung. Kennzeichen, dass Zeitbuchungen vorhanden sind
		/// </summary>
		[Newtonsoft.Json.JsonProperty("ExistsArbeitszeitBuchung", Required = Newtonsoft.Json.Required.Always)]
		public bool ExistsArbeitszeitBuchung { get; set; }

		/// <summary>	
		/// Existenz Saldobuchung. Kennzeichen, dass Saldobuchungen vorhanden sind
		/// </summary>
		[Newtonsoft.Json.JsonProperty("ExistsSaldoBuchung", Required = Newtonsoft.Json.Required.Always)]
		public bool ExistsSaldoBuchung { get; set; }

		/// <summary>	
		/// Name des Pausenmodells
		/// </summary>
		[Newtonsoft.Json.JsonProperty("PausenregelName", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, Required = Newtonsoft.Json.Required.Default)]
		public string PausenregelName { get; set; }

		/// <summary>	
		/// Name des Zuschlagsprofils
		/// </summary>
		[Newtonsoft.Json.JsonProperty("ZuschlagprofilName", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, Required = Newtonsoft.Json.Required.Default)]
		public string ZuschlagprofilName { get; set; }

		/// <summary>	
		/// Name des Rundungbuchungsprofils
		/// </summary>
		[Newtonsoft.Json.JsonProperty("RundungsprofilName", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, Required = Newtonsoft.Json.Required.Default)]
		public string RundungsprofilName { get; set; }

		/// <summary>	
		/// Planzeit Start
		/// </summary>
		[Newtonsoft.Json.JsonProperty("PlanzeitVon", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, Required = Newtonsoft.Json.Required.Default)]
		public System.DateTime? PlanzeitVon { get; set; }

		/// <summary>	
		/// Planzeit Ende
		/// </summary>
		[Newtonsoft.Json.JsonProperty("PlanzeitBis", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, Required = Newtonsoft.Json.Required.Default)]
		public System.DateTime? PlanzeitBis { get; set; }

		/// <summary>	
		/// Dauer der Planzeit. Der geplanten Zeit.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("PlanzeitDauer", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, Required = Newtonsoft.Json.Required.Default)]
		public int? PlanzeitDauer { get; set; }

		/// <summary>	
		/// Verweis auf den Dienst in der Dienstplanung
		/// </summary>
		[Newtonsoft.Json.JsonProperty("RefIdDienstEinteilung", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, Required = Newtonsoft.Json.Required.Default)]
		public System.Guid? RefIdDienstEinteilung { get; set; }

		/// <summary>	
		/// 1:Start vorvorplanmässige Pause(Kernpause)
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Pause1Von", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, Required = Newtonsoft.Json.Required.Default)]
		public System.DateTime? Pause1Von { get; set; }

		/// <summary>	
		/// 1:Ende vorvorplanmässige Pause(Kernpause)
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Pause1Bis", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, Required = Newtonsoft.Json.Required.Default)]
		public System.DateTime? Pause1Bis { get; set; }

		/// <summary>	
		/// 1:Dauer vorvorplanmässige Pause(Kernpause)
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Pause1Dauer", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, Required = Newtonsoft.Json.Required.Default)]
		public int? Pause1Dauer { get; set; }

		/// <summary>	
		/// 2:Start vorvorplanmässige Pause(Kernpause)
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Pause2Von", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, Required = Newtonsoft.Json.Required.Default)]
		public System.DateTime? Pause2Von { get; set; }

		/// <summary>	
		/// 2:Ende vorvorplanmässige Pause(Kernpause)
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Pause2Bis", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, Required = Newtonsoft.Json.Required.Default)]
		public System.DateTime? Pause2Bis { get; set; }

		/// <summary>	
		/// 2:Dauer vorvorplanmässige Pause(Kernpause)
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Pause2Dauer", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, Required = Newtonsoft.Json.Required.Default)]
		public int? Pause2Dauer { get; set; }

		/// <summary>	
		/// 3:Start vorvorplanmässige Pause(Kernpause)
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Pause3Von", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, Required = Newtonsoft.Json.Required.Default)]
		public System.DateTime? Pause3Von { get; set; }

		/// <summary>	
		/// 3:Ende vorvorplanmässige Pause(Kernpause)
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Pause3Bis", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, Required = Newtonsoft.Json.Required.Default)]
		public System.DateTime? Pause3Bis { get; set; }

		/// <summary>	
		/// 3:Dauer vorvorplanmässige Pause(Kernpause)
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Pause3Dauer", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, Required = Newtonsoft.Json.Required.Default)]
		public int? Pause3Dauer { get; set; }

		/// <summary>	
		/// Ampel
		/// </summary>
		[Newtonsoft.Json.JsonProperty("SaldoAmpel", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, Required = Newtonsoft.Json.Required.Default)]
		public ZeitkontoAmpelEnum? SaldoAmpel { get; set; }

		/// <summary>	
		/// Verweis auf den Zeitkonteneintrag im Betriebskalender (RefIdKalendereintrag)
		/// </summary>
		[Newtonsoft.Json.JsonProperty("RefIdKalendereintrag", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, Required = Newtonsoft.Json.Required.Default)]
		public System.Guid? RefIdKalendereintrag { get; set; }

		/// <summary>	
		/// Kennzeichen, ob der Tagessummeneintrag eingefroren wurde, so dass er nicht mehr berechnet wird.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("IsAbgeschlossen", Required = Newtonsoft.Json.Required.Always)]
		public bool IsAbgeschlossen { get; set; }

		/// <summary>	
		/// Zeitdauer für Stunden versenzeit1
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Stunden1Dauer", Required = Newtonsoft.Json.Required.Always)]
		public int Stunden1Dauer { get; set; }

		/// <summary>	
		/// Zeitdauer für Stunden versenzeit2
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Stunden2Dauer", Required = Newtonsoft.Json.Required.Always)]
		public int Stunden2Dauer { get; set; }

		/// <summary>	
		/// Zeitdauer für Stunden versenzeit3
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Stunden3Dauer", Required = Newtonsoft.Json.Required.Always)]
		public int Stunden3Dauer { get; set; }

		/// <summary>	
		/// Zeitdauer für Stunden versenzeit4
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Stunden4Dauer", Required = Newtonsoft.Json.Required.Always)]
		public int Stunden4Dauer { get; set; }

		/// <summary>	
		/// Zeitdauer für Stunden versenzeit5
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Stunden5Dauer", Required = Newtonsoft.Json.Required.Always)]
		public int Stunden5Dauer { get; set; }

		/// <summary>	
		/// Zeitdauer für Stunden versenzeit6
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Stunden6Dauer", Required = Newtonsoft.Json.Required.Always)]
		public int Stunden6Dauer { get; set; }

		/// <summary>	
		/// Zeitdauer für Stunden versenzeit7
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Stunden7Dauer", Required = Newtonsoft.Json.Required.Always)]
		public int Stunden7Dauer { get; set; }

		/// <summary>	
		/// Zeitdauer für Stunden versenzeit8
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Stunden8Dauer", Required = Newtonsoft.Json.Required.Always)]
		public int Stunden8Dauer { get; set; }

		/// <summary>	
		/// Zeitdauer für Tage versenzeit1
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Saldo1Tage", Required = Newtonsoft.Json.Required.Always)]
		public decimal Saldo1Tage { get; set; }

		/// <summary>	
		/// Zeitdauer für Tage versenzeit2
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Saldo2Tage", Required = Newtonsoft.Json.Required.Always)]
		public decimal Saldo2Tage { get; set; }

		/// <summary>	
		/// Zeitdauer für Tage versenzeit3
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Saldo3Tage", Required = Newtonsoft.Json.Required.Always)]
		public decimal Saldo3Tage { get; set; }

		/// <summary>	
		/// Zeitdauer für Tage versenzeit4
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Saldo4Tage", Required = Newtonsoft.Json.Required.Always)]
		public decimal Saldo4Tage { get; set; }

		/// <summary>	
		/// Kurzarbeitszeitdauer
		/// </summary>
		[Newtonsoft.Json.JsonProperty("KurzarbeitDauer", Required = Newtonsoft.Json.Required.Always)]
		public int KurzarbeitDauer { get; set; }

		/// <summary>	
		/// Kurzarbeitszeitdauer bei Krankheit
		/// </summary>
		[Newtonsoft.Json.JsonProperty("KrankKurzarbeitDauer", Required = Newtonsoft.Json.Required.Always)]
		public int KrankKurzarbeitDauer { get; set; }

		/// <summary>	
		/// Feiertagslohnfortzahlung
		/// </summary>
		[Newtonsoft.Json.JsonProperty("FeiertagLohnfortzahlungDauer", Required = Newtonsoft.Json.Required.Always)]
		public int FeiertagLohnfortzahlungDauer { get; set; }

		/// <summary>	
		/// Krank ohne Attest in DezimalStufen
		/// </summary>
		[Newtonsoft.Json.JsonProperty("KrankOhneAttestTage", Required = Newtonsoft.Json.Required.Always)]
		public decimal KrankOhneAttestTage { get; set; }

		/// <summary>	
		/// Krankengeld in DezimalStufen
		/// </summary>
		[Newtonsoft.Json.JsonProperty("KrankengeldTage", Required = Newtonsoft.Json.Required.Always)]
		public decimal KrankengeldTage { get; set; }

		/// <summary>	
		/// Quarantäne in DezimalStufen
		/// </summary>
		[Newtonsoft.Json.JsonProperty("QuarantaeneTage", Required = Newtonsoft.Json.Required.Always)]
		public decimal QuarantaeneTage { get; set; }

		/// <summary>	
		/// Bei Krankheit fällt Kurzarbeit an in DezimalStufen
		/// </summary>
		[Newtonsoft.Json.JsonProperty("KrankKurzarbeitTage", Required = Newtonsoft.Json.Required.Always)]
		public decimal KrankKurzarbeitTage { get; set; }

		/// <summary>	
		/// Kurzarbeit in DezimalStufen
		/// </summary>
		[Newtonsoft.Json.JsonProperty("KurzarbeitTage", Required = Newtonsoft.Json.Required.Always)]
		public decimal KurzarbeitTage { get; set; }

		/// <summary>	
		/// Mobile Arbeit in DezimalStufen
		/// </summary>
		[Newtonsoft.Json.JsonProperty("MobileArbeitTage", Required = Newtonsoft.Json.Required.Always)]
		public decimal MobileArbeitTage { get; set; }

		/// <summary>	
		/// Überstundenabbau in DezimalStufen
		/// </summary>
		[Newtonsoft.Json.JsonProperty("UeberstundenabbauTage", Required = Newtonsoft.Json.Required.Always)]
		public decimal UeberstundenabbauTage { get; set; }

		/// <summary>	
		/// Sonderurlaub in DezimalStufen
		/// </summary>
		[Newtonsoft.Json.JsonProperty("SonderurlaubTage", Required = Newtonsoft.Json.Required.Always)]
		public decimal SonderurlaubTage { get; set; }

		/// <summary>	
		/// Bildschirmtag eins
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Tag1Tage", Required = Newtonsoft.Json.Required.Always)]
		public decimal Tag1Tage { get; set; }

		/// <summary>	
		/// Bildschirmtag zwei
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Tag2Tage", Required = Newtonsoft.Json.Required.Always)]
		public decimal Tag2Tage { get; set; }

		/// <summary>	
		/// Bildschirmtag drei
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Tag3Tage", Required = Newtonsoft.Json.Required.Always)]
		public decimal Tag3Tage { get; set; }

		/// <summary>	
		/// Bildschirmtag vier
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Tag4Tage", Required = Newtonsoft.Json.Required.Always)]
		public decimal Tag4Tage { get; set; }

		/// <summary>	
		/// Wochenendbereitschaft in Tagesanteile
		/// </summary>
		[Newtonsoft.Json.JsonProperty("WochenendbereitschaftTage", Required = Newtonsoft.Json.Required.Always)]
		public decimal WochenendbereitschaftTage { get; set; }

		/// <summary>	
		/// Name des Bereitschaftsmodells
		/// </summary>
		[Newtonsoft.Json.JsonProperty("BereitschaftsmodellName", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, Required = Newtonsoft.Json.Required.Default)]
		public string BereitschaftsmodellName { get; set; }

		/// <summary>	
		/// Symbol des Bereitschaftsmodells
		/// </summary>
		[Newtonsoft.Json.JsonProperty("BereitschaftsmodellSymbol", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, Required = Newtonsoft.Json.Required.Default)]
		public string BereitschaftsmodellSymbol { get; set; }

		/// <summary>	
		/// Reisezeitdauer
		/// </summary>
		[Newtonsoft.Json.JsonProperty("ReisezeitDauer", Required = Newtonsoft.Json.Required.Always)]
		public int ReisezeitDauer { get; set; }

		/// <summary>	
		/// Bereitschaftszeit versenzeit1
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Bereitschaft1Dauer", Required = Newtonsoft.Json.Required.Always)]
		public int Bereitschaft1Dauer { get; set; }

		/// <summary>	
		/// Bereitschaftszeit versenzeit2
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Bereitschaft2Dauer", Required = Newtonsoft.Json.Required.Always)]
		public int Bereitschaft2Dauer { get; set; }

		/// <summary>	
		/// Bereitschaftszeit versenzeit3
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Bereitschaft3Dauer", Required = Newtonsoft.Json.Required.Always)]
		public int Bereitschaft3Dauer { get; set; }

		/// <summary>	
		/// Bereitschaftszeit versenzeit4
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Bereitschaft4Dauer", Required = Newtonsoft.Json.Required.Always)]
		public int Bereitschaft4Dauer { get; set; }

		/// <summary>	
		/// Bereitschaftszeit versenzeit5
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Bereitschaft5Dauer", Required = Newtonsoft.Json.Required.Always)]
		public int Bereitschaft5Dauer { get; set; }

		/// <summary>	
		/// Bereitschaftszeit versenzeit6
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Bereitschaft6Dauer", Required = Newtonsoft.Json.Required.Always)]
		public int Bereitschaft6Dauer { get; set; }

		/// <summary>	
		/// Krankheitstage/ Jahr
		/// </summary>
		[Newtonsoft.Json.JsonProperty("KrankJahrTage", Required = Newtonsoft.Json.Required.Always)]
		public decimal KrankJahrTage { get; set; }

		/// <summary>	
		/// Urlaubstage/ Jahr
		/// </summary>
		[Newtonsoft.Json.JsonProperty("UrlaubJahrTage", Required = Newtonsoft.Json.Required.Always)]
		public decimal UrlaubJahrTage { get; set; }

		/// <summary>	
		/// verbleibende Urlaubstage/ Jahr
		/// </summary>
		[Newtonsoft.Json.JsonProperty("UrlaubJahrVerbleibendeTage", Required = Newtonsoft.Json.Required.Always)]
		public decimal UrlaubJahrVerbleibendeTage { get; set; }

		/// <summary>	
		/// Überstundenabbau/ Jahr
		/// </summary>
		[Newtonsoft.Json.JsonProperty("UeberstundenabbauJahrTage", Required = Newtonsoft.Json.Required.Always)]
		public decimal UeberstundenabbauJahrTage { get; set; }

		/// <summary>	
		/// Mobiles Arbeiten/ Jahr
		/// </summary>
		[Newtonsoft.Json.JsonProperty("MobileArbeitJahrTage", Required = Newtonsoft.Json.Required.Always)]
		public decimal MobileArbeitJahrTage { get; set; }

		/// <summary>	
		/// Krankheitstage ohne Attest/ Jahr
		/// </summary>
		[Newtonsoft.Json.JsonProperty("KrankOhneAttestJahrTage", Required = Newtonsoft.Json.Required.Always)]
		public decimal KrankOhneAttestJahrTage { get; set; }

		/// <summary>	
		/// Dienstreisetag
		/// </summary>
		[Newtonsoft.Json.JsonProperty("DienstreiseTage", Required = Newtonsoft.Json.Required.Always)]
		public decimal DienstreiseTage { get; set; }

		/// <summary>	
		/// Korrekturbedarfmeldung
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Korrekturbedarfmeldung", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, Required = Newtonsoft.Json.Required.Default)]
		public string Korrekturbedarfmeldung { get; set; }
	}
}
