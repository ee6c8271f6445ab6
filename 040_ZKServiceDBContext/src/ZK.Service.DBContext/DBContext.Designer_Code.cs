/*
 * Plain row and result classes for the ZKDBEntities data access. The TAB_ types mirror table rows,
 * and the FUNC_..._Result types hold rows returned by database functions. Each class is a set of
 * get/set auto-properties with no behaviour, except TAB_ANLAGENEINSTELLUNG.UHRZEIT, which is a
 * typed view over the string column UHRZEIT_TEXT. Most TAB_ types carry the same four columns
 * (S_LASTCHANGE, S_LASTMODIFIER, S_COMMENT and S_REFID_MANDANT), and rows refer to one another
 * through Guid columns named REFID_*. DBVersion reads the first TAB_SYSTEM row through these
 * types.
 */
using System;

namespace ZK.Service.DBContext
{
	/// <summary>
	/// Flattened result: each row combines a validity range (GueltigVon and GueltigBis, both
	/// nullable), a RefId_Zeitzone and the fields of one time line under a Zeitlinie_ prefix. Those
	/// fields match TAB_ZEITLINIE's VON, BIS, SONDERTAGE and WOCHENTAGE in name and type.
	/// </summary>
	public class FUNC_BL_BERECHTIGUNGPROFIL_PERSONZEITREGEL_Result
	{
		public Guid ID
		{
			get;
			set;
		}

		public string RefGlobalToken
		{
			get;
			set;
		}

		/// <summary>
		/// GlobalIdTyp is kept as a raw int next to RefGlobalToken, and this class maps it to no
		/// enum.
		/// </summary>
		public int GlobalIdTyp
		{
			get;
			set;
		}

		public DateTime? GueltigVon
		{
			get;
			set;
		}

		public DateTime? GueltigBis
		{
			get;
			set;
		}

		public Guid RefId_Zeitzone
		{
			get;
			set;
		}

		public Guid Zeitlinie_Id
		{
			get;
			set;
		}

		/// <summary>
		/// Zeitlinie_Von and Zeitlinie_Bis stay strings as returned, and no parsing into times
		/// happens in this class.
		/// </summary>
		public string Zeitlinie_Von
		{
			get;
			set;
		}

		public string Zeitlinie_Bis
		{
			get;
			set;
		}

		public int Zeitlinie_Sondertage
		{
			get;
			set;
		}

		public int Zeitlinie_Wochentage
		{
			get;
			set;
		}

		public string ZutrittProfilName
		{
			get;
			set;
		}
	}
    /// <summary>
    /// Carries only the time-line part of the details: RefIdZeitzone plus the same four Zeitlinie_
    /// fields as the profile result above, declared with Wochentage before Sondertage.
    /// </summary>
    public class FUNC_BL_KREUZSCHLIESSPLAN_GET_BERECHTIGUNG_DETAILS_Result
	{
		public Guid RefIdZeitzone
		{
			get;
			set;
		}

		public string Zeitlinie_Von
		{
			get;
			set;
		}

		public string Zeitlinie_Bis
		{
			get;
			set;
		}

		public int Zeitlinie_Wochentage
		{
			get;
			set;
		}

		public int Zeitlinie_Sondertage
		{
			get;
			set;
		}
	}
    /// <summary>
    /// Entry-entity column result of the MIT_VERWALTUNGSBEREICH function. Its only difference from
    /// the OHNE_VERWALTUNGSBEREICH result below is that RefIdEntryEntity is Guid? here, so code
    /// that handles both shapes must allow a null id.
    /// </summary>
    public class FUNC_BL_KREUZSCHLIESSPLAN_GET_ENTRYENTITYCOLUMNS_MIT_VERWALTUNGSBEREICH_Result
	{
		public long? IndexEntryEntity
		{
			get;
			set;
		}

		public string Name
		{
			get;
			set;
		}

		public Guid? RefIdEntryEntity
		{
			get;
			set;
		}

		/// <summary>
		/// IsEinganggruppe and IsDauerfrei are typed int, not bool, so tests on them work with
		/// numeric values rather than true/false.
		/// </summary>
		public int IsEinganggruppe
		{
			get;
			set;
		}

		public int IsDauerfrei
		{
			get;
			set;
		}
	}
    /// <summary>
    /// Same columns as the MIT variant, but RefIdEntryEntity is a non-nullable Guid, which reads as
    /// Guid.Empty on a new instance.
    /// </summary>
    public class FUNC_BL_KREUZSCHLIESSPLAN_GET_ENTRYENTITYCOLUMNS_OHNE_VERWALTUNGSBEREICH_Result
	{
		public long? IndexEntryEntity
		{
			get;
			set;
		}

		public string Name
		{
			get;
			set;
		}

		public Guid RefIdEntryEntity
		{
			get;
			set;
		}

		public int IsEinganggruppe
		{
			get;
			set;
		}

		public int IsDauerfrei
		{
			get;
			set;
		}
	}
    /// <summary>
    /// Row result of the ROWS_MIT_VERWALTUNGSBEREICH function. IndexEntryEntity and IndexPerson are
    /// long?, the same type as IndexEntryEntity in the column results, and EntryState is a nullable
    /// int, while RefIdPerson is always a non-nullable Guid.
    /// </summary>
    public class FUNC_BL_KREUZSCHLIESSPLAN_GET_ROWS_MIT_VERWALTUNGSBEREICH_Result
	{
		public long? IndexEntryEntity
		{
			get;
			set;
		}

		public long? IndexPerson
		{
			get;
			set;
		}

		public int? EntryState
		{
			get;
			set;
		}

		public string PersonToken
		{
			get;
			set;
		}

		public Guid RefIdPerson
		{
			get;
			set;
		}

		public string Personalnummer
		{
			get;
			set;
		}

		public string Nachname
		{
			get;
			set;
		}

		public string Vorname
		{
			get;
			set;
		}

		public string Anrede
		{
			get;
			set;
		}

		public string Titel
		{
			get;
			set;
		}

		/// <summary>
		/// PersonenGruppenString is a single string value, not a list of TAB_PERSON_PERSONENGRUPPE
		/// rows.
		/// </summary>
		public string PersonenGruppenString
		{
			get;
			set;
		}
	}
    /// <summary>
    /// Identical in shape to the MIT rows result above. The two are separate types, so a property
    /// added to one does not appear on the other.
    /// </summary>
    public class FUNC_BL_KREUZSCHLIESSPLAN_GET_ROWS_OHNE_VERWALTUNGSBEREICH_Result
	{
		public long? IndexEntryEntity
		{
			get;
			set;
		}

		public long? IndexPerson
		{
			get;
			set;
		}

		public int? EntryState
		{
			get;
			set;
		}

		public string PersonToken
		{
			get;
			set;
		}

		public Guid RefIdPerson
		{
			get;
			set;
		}

		public string Personalnummer
		{
			get;
			set;
		}

		public string Nachname
		{
			get;
			set;
		}

		public string Vorname
		{
			get;
			set;
		}

		public string Anrede
		{
			get;
			set;
		}

		public string Titel
		{
			get;
			set;
		}

		public string PersonenGruppenString
		{
			get;
			set;
		}
	}
    /// <summary>
    /// Repeats every TAB_PERSON column with the same name and type. It adds REFID_TUERCONTROLLER,
    /// TYPCATEGORIE (named as in TAB_TUERCONTROLLER), and REFID_ZEITZONE,
    /// BERECHTIGUNGSGUELTIGKEIT_DAUER, BERECHTIGUNGSGUELTIGKEIT_TYP and ZEITZONE_TYP (named and
    /// typed as in TAB_PERSON_OFFLINEEINSTELLUNG).
    /// </summary>
    public class FUNC_BL_PERSONEN_BERECHTIGUNGEN_Result
	{
		public Guid REFID_TUERCONTROLLER
		{
			get;
			set;
		}

		public Guid ID
		{
			get;
			set;
		}

		public string PERSONALNUMMER
		{
			get;
			set;
		}

		public string REFTOKEN_PERSON
		{
			get;
			set;
		}

		public string NACHNAME
		{
			get;
			set;
		}

		public string VORNAME
		{
			get;
			set;
		}

		public DateTime? EINTRITT
		{
			get;
			set;
		}

		public DateTime? AUSTRITT
		{
			get;
			set;
		}

		public DateTime S_LASTCHANGE
		{
			get;
			set;
		}

		public string S_LASTMODIFIER
		{
			get;
			set;
		}

		public string S_COMMENT
		{
			get;
			set;
		}

		public Guid S_REFID_MANDANT
		{
			get;
			set;
		}

		public bool ISACTIVE
		{
			get;
			set;
		}

		public bool ISIGNOREZUTRITTSWDHVERZOEGERUNG
		{
			get;
			set;
		}

		/// <summary>
		/// REFID_ZEITZONE is nullable while ZEITZONE_TYP is a plain int, so a row can carry a type
		/// value with no zone id.
		/// </summary>
		public Guid? REFID_ZEITZONE
		{
			get;
			set;
		}

		public string ANREDE
		{
			get;
			set;
		}

		public string TITEL
		{
			get;
			set;
		}

		public string TYPCATEGORIE
		{
			get;
			set;
		}

		public long? BERECHTIGUNGSGUELTIGKEIT_DAUER
		{
			get;
			set;
		}

        public int BERECHTIGUNGSGUELTIGKEIT_TYP
        {
            get;
            set;
        }

        public int ZEITZONE_TYP
		{
			get;
			set;
		}
	}
    /// <summary>
    /// This settings row spells its column BERECHTIGUNGSGUELTIGKEIT_TYPE, while the person-level
    /// types use BERECHTIGUNGSGUELTIGKEIT_TYP, so code copying between them cannot match the column
    /// by name.
    /// </summary>
    public class TAB_ANLAGENEINSTELLUNG
	{
		public Guid ID
		{
			get;
			set;
		}

		public Guid? REFID_ZEITZONE
		{
			get;
			set;
		}

		public int ANLAGE_TYPE
		{
			get;
			set;
		}

		public int BERECHTIGUNGSGUELTIGKEIT_TYPE
		{
			get;
			set;
		}

		/// <summary>
		/// STUNDEN and TAGE are independent nullable ints, and nothing in this class keeps them
		/// consistent with UHRZEIT or with each other.
		/// </summary>
		public int? STUNDEN
		{
			get;
			set;
		}

		/// <summary>
		/// Typed view over UHRZEIT_TEXT with no storage of its own. Reading parses the text with
		/// TimeSpan.Parse under the invariant culture, and writing formats the value with the
		/// constant "c" format. For example, setting 07:30 stores "07:30:00", and setting 1 day 2
		/// hours stores "1.02:00:00"; both parse back to the same TimeSpan. Null maps to null both
		/// ways, while empty or malformed text makes the getter throw FormatException.
		/// </summary>
		public TimeSpan? UHRZEIT
		{
			get { return UHRZEIT_TEXT == null ? (TimeSpan?)null : TimeSpan.Parse(UHRZEIT_TEXT, System.Globalization.CultureInfo.InvariantCulture); }
			set { UHRZEIT_TEXT = value?.ToString("c", System.Globalization.CultureInfo.InvariantCulture); }
		}

		/// <summary>
		/// UHRZEIT_TEXT is the stored value. Writing it directly bypasses the "c" formatting, so
		/// text written here must be something TimeSpan.Parse accepts under the invariant culture,
		/// or reading UHRZEIT will throw.
		/// </summary>
		public string UHRZEIT_TEXT
		{
			get;
			set;
		}

		public int? TAGE
		{
			get;
			set;
		}

		public DateTime S_LASTCHANGE
		{
			get;
			set;
		}

		public string S_LASTMODIFIER
		{
			get;
			set;
		}

		public string S_COMMENT
		{
			get;
			set;
		}

		public Guid S_REFID_MANDANT
		{
			get;
			set;
		}
	}
    /// <summary>
    /// ISSYSTEM and ISVISIBLE_DASHBOARD are non-nullable flags and start as false on a new
    /// instance.
    /// </summary>
    public class TAB_ANWESENHEITSBEREICH
	{
		public Guid ID
		{
			get;
			set;
		}

		public string NAME
		{
			get;
			set;
		}

		public bool ISSYSTEM
		{
			get;
			set;
		}

		public bool ISVISIBLE_DASHBOARD
		{
			get;
			set;
		}

		public DateTime S_LASTCHANGE
		{
			get;
			set;
		}

		public string S_LASTMODIFIER
		{
			get;
			set;
		}

		public string S_COMMENT
		{
			get;
			set;
		}

		public Guid S_REFID_MANDANT
		{
			get;
			set;
		}
	}
    /// <summary>
    /// CHECKIN_TIMESTAMP and CHECKOUT_TIMESTAMP are nullable and sit beside the string columns
    /// CHECKIN_USER and CHECKOUT_USER. REFID_PERSON and REFID_ZUTRITTSPROFIL are required Guids.
    /// </summary>
    public class TAB_BESUCH
	{
		public Guid ID
		{
			get;
			set;
		}

		public string NACHNAME
		{
			get;
			set;
		}

		public string VORNAME
		{
			get;
			set;
		}

		public string FIRMA
		{
			get;
			set;
		}

		public Guid REFID_PERSON
		{
			get;
			set;
		}

		public DateTime? CHECKIN_TIMESTAMP
		{
			get;
			set;
		}

		public DateTime? CHECKOUT_TIMESTAMP
		{
			get;
			set;
		}

		public string CHECKIN_USER
		{
			get;
			set;
		}

		public string CHECKOUT_USER
		{
			get;
			set;
		}

		public DateTime S_LASTCHANGE
		{
			get;
			set;
		}

		public string S_LASTMODIFIER
		{
			get;
			set;
		}

		public string S_COMMENT
		{
			get;
			set;
		}

		public Guid S_REFID_MANDANT
		{
			get;
			set;
		}

		public Guid REFID_ZUTRITTSPROFIL
		{
			get;
			set;
		}

		/// <summary>
		/// Unlike in TAB_PERSON_ZUTRITTSPROFIL, GUELTIGVON and GUELTIGBIS are non-nullable here, so
		/// a new instance starts with DateTime.MinValue for both.
		/// </summary>
		public DateTime GUELTIGVON
		{
			get;
			set;
		}

		public DateTime GUELTIGBIS
		{
			get;
			set;
		}
	}
    /// <summary>
    /// REFID_EINGANG and REFID_EINGANGGRUPPE are both nullable, so a row may reference either, both
    /// or neither, and this class does not enforce which.
    /// </summary>
    public class TAB_BETRIEBSMODUS
	{
		public Guid ID
		{
			get;
			set;
		}

		public Guid REFID_ZEITZONE
		{
			get;
			set;
		}

		public int BETRIEBSMODUS
		{
			get;
			set;
		}

		public DateTime? GUELTIGVON
		{
			get;
			set;
		}

		public DateTime? GUELTIGBIS
		{
			get;
			set;
		}

		public Guid? REFID_EINGANG
		{
			get;
			set;
		}

		public Guid? REFID_EINGANGGRUPPE
		{
			get;
			set;
		}

		public DateTime S_LASTCHANGE
		{
			get;
			set;
		}

		public string S_LASTMODIFIER
		{
			get;
			set;
		}

		public string S_COMMENT
		{
			get;
			set;
		}

		public Guid S_REFID_MANDANT
		{
			get;
			set;
		}
	}
    /// <summary>
    /// EINGANGTOKEN is a string key held alongside the Guid ID, and TAB_EREIGNIS has a column of
    /// the same name.
    /// </summary>
    public class TAB_EINGANG
	{
		public Guid ID
		{
			get;
			set;
		}

		public string NAME
		{
			get;
			set;
		}

		public string KUERZEL
		{
			get;
			set;
		}

		public string FARBE
		{
			get;
			set;
		}

		public int? POSITION
		{
			get;
			set;
		}

		/// <summary>
		/// REFID_TUERCONTROLLER is nullable, so a TAB_EINGANG row can exist without a controller
		/// reference.
		/// </summary>
		public Guid? REFID_TUERCONTROLLER
		{
			get;
			set;
		}

		public DateTime S_LASTCHANGE
		{
			get;
			set;
		}

		public string S_LASTMODIFIER
		{
			get;
			set;
		}

		public string S_COMMENT
		{
			get;
			set;
		}

		public Guid S_REFID_MANDANT
		{
			get;
			set;
		}

		public string EINGANGTOKEN
		{
			get;
			set;
		}

		public int? NUMMER
		{
			get;
			set;
		}

		public Guid? REFID_ANWESENHEITSBEREICH
		{
			get;
			set;
		}

		public Guid? REFID_BUCHUNGAKTION
		{
			get;
			set;
		}

		public string TYP
		{
			get;
			set;
		}

		public string BESCHREIBUNG
		{
			get;
			set;
		}
	}
    /// <summary>
    /// Shares NAME, KUERZEL, FARBE, POSITION, NUMMER and TYP with TAB_EINGANG but has no controller
    /// reference, and its token column is EINGANGGRUPPETOKEN.
    /// </summary>
    public class TAB_EINGANGGRUPPE
	{
		public Guid ID
		{
			get;
			set;
		}

		public string NAME
		{
			get;
			set;
		}

		public string KUERZEL
		{
			get;
			set;
		}

		public int? POSITION
		{
			get;
			set;
		}

		public DateTime S_LASTCHANGE
		{
			get;
			set;
		}

		public string S_LASTMODIFIER
		{
			get;
			set;
		}

		public string S_COMMENT
		{
			get;
			set;
		}

		public Guid S_REFID_MANDANT
		{
			get;
			set;
		}

		public string FARBE
		{
			get;
			set;
		}

		public int? NUMMER
		{
			get;
			set;
		}

		public string EINGANGGRUPPETOKEN
		{
			get;
			set;
		}

		public string TYP
		{
			get;
			set;
		}
	}
    /// <summary>
    /// Link row between TAB_EINGANG and TAB_EINGANGGRUPPE. Both references are non-nullable Guids,
    /// and nothing in this class prevents two rows with the same pair.
    /// </summary>
    public class TAB_EINGANG_EINGANGGRUPPE
	{
		public Guid ID
		{
			get;
			set;
		}

		public Guid REFID_EINGANG
		{
			get;
			set;
		}

		public Guid REFID_EINGANGGRUPPE
		{
			get;
			set;
		}

		public DateTime S_LASTCHANGE
		{
			get;
			set;
		}

		public string S_LASTMODIFIER
		{
			get;
			set;
		}

		public string S_COMMENT
		{
			get;
			set;
		}

		public Guid S_REFID_MANDANT
		{
			get;
			set;
		}
	}
    /// <summary>
    /// Identifies person and entrance twice: by nullable Guid (REFID_PERSON, REFID_EINGANG) and by
    /// string token (PERSONTOKEN, EINGANGTOKEN). The types allow either set to be filled without
    /// the other.
    /// </summary>
    public class TAB_EREIGNIS
	{
		public Guid ID
		{
			get;
			set;
		}

		public DateTime EREIGNIS_DATETIME
		{
			get;
			set;
		}

		public int EREIGNIS_TYPE
		{
			get;
			set;
		}

		public Guid? REFID_PERSON
		{
			get;
			set;
		}

		public Guid? REFID_EINGANG
		{
			get;
			set;
		}

		public DateTime S_LASTCHANGE
		{
			get;
			set;
		}

		public string S_LASTMODIFIER
		{
			get;
			set;
		}

		public string S_COMMENT
		{
			get;
			set;
		}

		public Guid S_REFID_MANDANT
		{
			get;
			set;
		}

		public string IDENTMEDIUMTOKEN
		{
			get;
			set;
		}

		public string IDENTITYTOKEN
		{
			get;
			set;
		}

		public string EINGANGTOKEN
		{
			get;
			set;
		}

		public string PERSONTOKEN
		{
			get;
			set;
		}

		/// <summary>
		/// INSERT_DATETIME is nullable and separate from EREIGNIS_DATETIME, which is required.
		/// </summary>
		public DateTime? INSERT_DATETIME
		{
			get;
			set;
		}

		public string REFTOKEN_DATASTORE
		{
			get;
			set;
		}

		public string REFTOKEN_SERVICE
		{
			get;
			set;
		}

		public bool IS_MANUAL
		{
			get;
			set;
		}

		public Guid? REFID_ANWESENHEITSBEREICH
		{
			get;
			set;
		}
	}
    /// <summary>
    /// Holds a SERVICETOKEN and a MAX_SENDED_DATETIME. It is the only type here whose
    /// S_REFID_MANDANT is nullable.
    /// </summary>
    public class TAB_EREIGNIS_RAW_STATUS
	{
		public Guid ID
		{
			get;
			set;
		}

		public DateTime MAX_SENDED_DATETIME
		{
			get;
			set;
		}

		public DateTime S_LASTCHANGE
		{
			get;
			set;
		}

		public string S_LASTMODIFIER
		{
			get;
			set;
		}

		public string S_COMMENT
		{
			get;
			set;
		}

		public Guid? S_REFID_MANDANT
		{
			get;
			set;
		}

		public string SERVICETOKEN
		{
			get;
			set;
		}
	}
    /// <summary>
    /// Holds nothing beyond the shared S_ columns and the IS_SYNC_REQUIRED flag.
    /// </summary>
    public class TAB_GERAETE_SYNC
	{
		public Guid ID
		{
			get;
			set;
		}

		public DateTime S_LASTCHANGE
		{
			get;
			set;
		}

		public string S_LASTMODIFIER
		{
			get;
			set;
		}

		public string S_COMMENT
		{
			get;
			set;
		}

		public Guid S_REFID_MANDANT
		{
			get;
			set;
		}

		public bool IS_SYNC_REQUIRED
		{
			get;
			set;
		}
	}
    public class TAB_KALENDER
	{
		public Guid ID
		{
			get;
			set;
		}

		public string NAME
		{
			get;
			set;
		}

		public DateTime S_LASTCHANGE
		{
			get;
			set;
		}

		public string S_LASTMODIFIER
		{
			get;
			set;
		}

		public string S_COMMENT
		{
			get;
			set;
		}

		public Guid S_REFID_MANDANT
		{
			get;
			set;
		}

		public bool ISSTANDARD
		{
			get;
			set;
		}
	}
    /// <summary>
    /// REFID_SONDERTAG and REFID_KALENDER are both non-nullable Guids, so every day row must carry
    /// both.
    /// </summary>
    public class TAB_KALENDER_TAG
	{
		public Guid ID
		{
			get;
			set;
		}

		public DateTime DATUM
		{
			get;
			set;
		}

		public string NAME
		{
			get;
			set;
		}

		public Guid REFID_SONDERTAG
		{
			get;
			set;
		}

		public DateTime S_LASTCHANGE
		{
			get;
			set;
		}

		public string S_LASTMODIFIER
		{
			get;
			set;
		}

		public string S_COMMENT
		{
			get;
			set;
		}

		public Guid S_REFID_MANDANT
		{
			get;
			set;
		}

		public Guid REFID_KALENDER
		{
			get;
			set;
		}
	}
    /// <summary>
    /// Has no S_REFID_MANDANT column. Instead, MANDANTTOKEN is a string column with the same name
    /// as the one in TAB_MANDANT.
    /// </summary>
    public class TAB_DORDALIX_AUSWEISINFORMATIONEN
	{
		public Guid ID
		{
			get;
			set;
		}

		public string KEYIDHEXSTRING
		{
			get;
			set;
		}

		public string UID
		{
			get;
			set;
		}

		public int KEYGENERATION
		{
			get;
			set;
		}

		public int PROJECTCODE
		{
			get;
			set;
		}

		public DateTime S_LASTCHANGE
		{
			get;
			set;
		}

		public string S_LASTMODIFIER
		{
			get;
			set;
		}

		public string S_COMMENT
		{
			get;
			set;
		}

		public string ANZEIGENAME
		{
			get;
			set;
		}

		public string MANDANTTOKEN
		{
			get;
			set;
		}
	}
    /// <summary>
    /// PERSONDISPLAYPATTERN is a plain string, and no formatting logic lives in this class.
    /// </summary>
    public class TAB_MANDANT
	{
		public Guid ID
		{
			get;
			set;
		}

		public string NAME
		{
			get;
			set;
		}

		public string KURZNAME
		{
			get;
			set;
		}

		public string MANDANTTOKEN
		{
			get;
			set;
		}

		public bool ISACTIVE
		{
			get;
			set;
		}

		public DateTime S_LASTCHANGE
		{
			get;
			set;
		}

		public string S_LASTMODIFIER
		{
			get;
			set;
		}

		public string S_COMMENT
		{
			get;
			set;
		}

		public Guid S_REFID_MANDANT
		{
			get;
			set;
		}

		public string PERSONDISPLAYPATTERN
		{
			get;
			set;
		}
	}
    /// <summary>
    /// FUNC_BL_PERSONEN_BERECHTIGUNGEN_Result repeats these columns as its own properties, so a
    /// column added here does not appear there.
    /// </summary>
    public class TAB_PERSON
	{
		public Guid ID
		{
			get;
			set;
		}

		public string PERSONALNUMMER
		{
			get;
			set;
		}

		public string REFTOKEN_PERSON
		{
			get;
			set;
		}

		public string NACHNAME
		{
			get;
			set;
		}

		public string VORNAME
		{
			get;
			set;
		}

		public DateTime? EINTRITT
		{
			get;
			set;
		}

		public DateTime? AUSTRITT
		{
			get;
			set;
		}

		public DateTime S_LASTCHANGE
		{
			get;
			set;
		}

		public string S_LASTMODIFIER
		{
			get;
			set;
		}

		public string S_COMMENT
		{
			get;
			set;
		}

		public Guid S_REFID_MANDANT
		{
			get;
			set;
		}

		public bool ISACTIVE
		{
			get;
			set;
		}

		public bool ISIGNOREZUTRITTSWDHVERZOEGERUNG
		{
			get;
			set;
		}

		public string ANREDE
		{
			get;
			set;
		}

		public string TITEL
		{
			get;
			set;
		}
	}
    /// <summary>
    /// CHECKIN is required and CHECKOUT is nullable, so a row can exist with only a CHECKIN value.
    /// </summary>
    public class TAB_PERSON_ANWESENHEITCHECKIN
	{
		public Guid ID
		{
			get;
			set;
		}

		public Guid REFID_PERSON
		{
			get;
			set;
		}

		public DateTime CHECKIN
		{
			get;
			set;
		}

		public DateTime? CHECKOUT
		{
			get;
			set;
		}

		public string NAME
		{
			get;
			set;
		}

		public DateTime S_LASTCHANGE
		{
			get;
			set;
		}

		public string S_LASTMODIFIER
		{
			get;
			set;
		}

		public string S_COMMENT
		{
			get;
			set;
		}

		public Guid S_REFID_MANDANT
		{
			get;
			set;
		}
	}
    /// <summary>
    /// REFID_ANWESENHEITSBEREICH is nullable here, as in TAB_EREIGNIS, while REFID_PERSON is
    /// required.
    /// </summary>
    public class TAB_PERSON_ANWESENHEITSBEREICH
	{
		public Guid ID
		{
			get;
			set;
		}

		public DateTime EREIGNIS_DATETIME
		{
			get;
			set;
		}

		public Guid REFID_PERSON
		{
			get;
			set;
		}

		public Guid? REFID_ANWESENHEITSBEREICH
		{
			get;
			set;
		}

		public bool IS_MANUAL
		{
			get;
			set;
		}

		public DateTime S_LASTCHANGE
		{
			get;
			set;
		}

		public string S_LASTMODIFIER
		{
			get;
			set;
		}

		public string S_COMMENT
		{
			get;
			set;
		}

		public Guid S_REFID_MANDANT
		{
			get;
			set;
		}
	}
    /// <summary>
    /// Its BERECHTIGUNGSGUELTIGKEIT_TYP, BERECHTIGUNGSGUELTIGKEIT_DAUER, REFID_ZEITZONE and
    /// ZEITZONE_TYP columns reappear with the same names and types in
    /// FUNC_BL_PERSONEN_BERECHTIGUNGEN_Result.
    /// </summary>
    public class TAB_PERSON_OFFLINEEINSTELLUNG
	{
		public Guid ID
		{
			get;
			set;
		}

		public Guid REFID_PERSON
		{
			get;
			set;
		}

		public int BERECHTIGUNGSGUELTIGKEIT_TYP
		{
			get;
			set;
		}

		public long? BERECHTIGUNGSGUELTIGKEIT_DAUER
		{
			get;
			set;
		}

		public DateTime S_LASTCHANGE
		{
			get;
			set;
		}

		public string S_LASTMODIFIER
		{
			get;
			set;
		}

		public string S_COMMENT
		{
			get;
			set;
		}

		public Guid S_REFID_MANDANT
		{
			get;
			set;
		}

		public Guid? REFID_ZEITZONE
		{
			get;
			set;
		}

		public int ZEITZONE_TYP
		{
			get;
			set;
		}
	}
    /// <summary>
    /// Membership is stored as GRUPPENNAME and GRUPPENCATEGORY strings rather than as a Guid
    /// reference to a group row.
    /// </summary>
    public class TAB_PERSON_PERSONENGRUPPE
	{
		public Guid ID
		{
			get;
			set;
		}

		public Guid REFID_PERSON
		{
			get;
			set;
		}

		public string GRUPPENNAME
		{
			get;
			set;
		}

		public DateTime S_LASTCHANGE
		{
			get;
			set;
		}

		public string S_LASTMODIFIER
		{
			get;
			set;
		}

		public string S_COMMENT
		{
			get;
			set;
		}

		public Guid S_REFID_MANDANT
		{
			get;
			set;
		}

		public string GRUPPENCATEGORY
		{
			get;
			set;
		}
	}
    /// <summary>
    /// GUELTIGVON and GUELTIGBIS are nullable here, unlike in TAB_BESUCH, where both are required.
    /// </summary>
    public class TAB_PERSON_ZUTRITTSPROFIL
	{
		public Guid ID
		{
			get;
			set;
		}

		public Guid REFID_PERSON
		{
			get;
			set;
		}

		public Guid REFID_ZUTRITTSPROFIL
		{
			get;
			set;
		}

		public DateTime? GUELTIGVON
		{
			get;
			set;
		}

		public DateTime? GUELTIGBIS
		{
			get;
			set;
		}

		public DateTime S_LASTCHANGE
		{
			get;
			set;
		}

		public string S_LASTMODIFIER
		{
			get;
			set;
		}

		public string S_COMMENT
		{
			get;
			set;
		}

		public Guid S_REFID_MANDANT
		{
			get;
			set;
		}
	}
    public class TAB_RSAKEYVERWALTUNG
	{
		public Guid ID
		{
			get;
			set;
		}

		public string KEY
		{
			get;
			set;
		}

		public DateTime S_LASTCHANGE
		{
			get;
			set;
		}

		public string S_LASTMODIFIER
		{
			get;
			set;
		}

		public string S_COMMENT
		{
			get;
			set;
		}

		public Guid S_REFID_MANDANT
		{
			get;
			set;
		}
	}
    /// <summary>
    /// TYPE is a raw int, while FARBE_VORDERGRUND, FARBE_HINTERGRUND and SYMBOL are kept as
    /// strings.
    /// </summary>
    public class TAB_SONDERTAG
	{
		public Guid ID
		{
			get;
			set;
		}

		public string NAME
		{
			get;
			set;
		}

		public DateTime S_LASTCHANGE
		{
			get;
			set;
		}

		public string S_LASTMODIFIER
		{
			get;
			set;
		}

		public string S_COMMENT
		{
			get;
			set;
		}

		public Guid S_REFID_MANDANT
		{
			get;
			set;
		}

		public int TYPE
		{
			get;
			set;
		}

		public string FARBE_VORDERGRUND
		{
			get;
			set;
		}

		public string FARBE_HINTERGRUND
		{
			get;
			set;
		}

		public string SYMBOL
		{
			get;
			set;
		}
	}
    /// <summary>
    /// DBVersion.CheckDBVersion reads only the first row the query returns, trims DB_SCHEMA_VERSION
    /// and compares its major and minor parts. If DB_SCHEMA_VERSION is null, the Trim call there
    /// throws.
    /// </summary>
    public class TAB_SYSTEM
	{
		public Guid ID
		{
			get;
			set;
		}

		public string DB_SCHEMA_VERSION
		{
			get;
			set;
		}

		public DateTime S_LASTCHANGE
		{
			get;
			set;
		}

		public string S_LASTMODIFIER
		{
			get;
			set;
		}

		public string S_COMMENT
		{
			get;
			set;
		}

		public Guid S_REFID_MANDANT
		{
			get;
			set;
		}
	}
    /// <summary>
    /// REFID_KALENDER and LAST_CONNECTION are nullable, and ISPROGRAMMIERSTATION starts as false on
    /// a new instance.
    /// </summary>
    public class TAB_TUERCONTROLLER
	{
		public Guid ID
		{
			get;
			set;
		}

		public string NAME
		{
			get;
			set;
		}

		public string MONTAGEORT
		{
			get;
			set;
		}

		public int? POSITION
		{
			get;
			set;
		}

		public DateTime S_LASTCHANGE
		{
			get;
			set;
		}

		public string S_LASTMODIFIER
		{
			get;
			set;
		}

		public string S_COMMENT
		{
			get;
			set;
		}

		public Guid S_REFID_MANDANT
		{
			get;
			set;
		}

		public Guid? REFID_KALENDER
		{
			get;
			set;
		}

		public string TUERCONTROLLERTOKEN
		{
			get;
			set;
		}

		public string TYPCATEGORIE
		{
			get;
			set;
		}

		public string REFTOKEN_MAT
		{
			get;
			set;
		}

		/// <summary>
		/// FIRMWAREVERSION, SCHEMAVERSION and EXTERNALTOKEN also exist as columns of
		/// TAB_TUERCONTROLLER_STATE, which refers back through REFID_TUERCONTROLLER.
		/// </summary>
		public string FIRMWAREVERSION
		{
			get;
			set;
		}

		public string SCHEMAVERSION
		{
			get;
			set;
		}

		public bool ISPROGRAMMIERSTATION
		{
			get;
			set;
		}

		public string HOST
		{
			get;
			set;
		}

		public DateTime? LAST_CONNECTION
		{
			get;
			set;
		}

		public string EXTERNALTOKEN
		{
			get;
			set;
		}
	}
    /// <summary>
    /// The host column is named HOSTADRESS here but HOST on TAB_TUERCONTROLLER.
    /// </summary>
    public class TAB_TUERCONTROLLER_STATE
	{
		public Guid ID
		{
			get;
			set;
		}

		public Guid REFID_TUERCONTROLLER
		{
			get;
			set;
		}

		public string SCHEMAVERSION
		{
			get;
			set;
		}

		public string FIRMWAREVERSION
		{
			get;
			set;
		}

		public string HOSTADRESS
		{
			get;
			set;
		}

		public DateTime S_LASTCHANGE
		{
			get;
			set;
		}

		public string S_LASTMODIFIER
		{
			get;
			set;
		}

		public string S_COMMENT
		{
			get;
			set;
		}

		public Guid S_REFID_MANDANT
		{
			get;
			set;
		}

		public string EXTERNALTOKEN
		{
			get;
			set;
		}
	}
    public class TAB_VERWALTUNGSBEREICH
	{
		public Guid ID
		{
			get;
			set;
		}

		public string NAME
		{
			get;
			set;
		}

		public string KUERZEL
		{
			get;
			set;
		}

		public DateTime S_LASTCHANGE
		{
			get;
			set;
		}

		public string S_LASTMODIFIER
		{
			get;
			set;
		}

		public string S_COMMENT
		{
			get;
			set;
		}

		public Guid S_REFID_MANDANT
		{
			get;
			set;
		}
	}
    /// <summary>
    /// REFID_VERWALTUNGSBEREICH is required, while REFID_EINGANG and REFID_EINGANGGRUPPE are
    /// nullable. SORTIERINDEX is a non-nullable int that starts at 0.
    /// </summary>
    public class TAB_VERWALTUNGSBEREICH_EINGANG
	{
		public Guid ID
		{
			get;
			set;
		}

		public Guid REFID_VERWALTUNGSBEREICH
		{
			get;
			set;
		}

		public Guid? REFID_EINGANG
		{
			get;
			set;
		}

		public Guid? REFID_EINGANGGRUPPE
		{
			get;
			set;
		}

		public int SORTIERINDEX
		{
			get;
			set;
		}

		public DateTime S_LASTCHANGE
		{
			get;
			set;
		}

		public string S_LASTMODIFIER
		{
			get;
			set;
		}

		public string S_COMMENT
		{
			get;
			set;
		}

		public Guid S_REFID_MANDANT
		{
			get;
			set;
		}
	}
    /// <summary>
    /// VON and BIS are strings, and WOCHENTAGE and SONDERTAGE are ints. These four reappear with a
    /// Zeitlinie_ prefix in the FUNC_BL result types at the top of this file.
    /// </summary>
    public class TAB_ZEITLINIE
	{
		public Guid ID
		{
			get;
			set;
		}

		public Guid REFID_ZEITZONE
		{
			get;
			set;
		}

		public string VON
		{
			get;
			set;
		}

		public string BIS
		{
			get;
			set;
		}

		public int WOCHENTAGE
		{
			get;
			set;
		}

		public DateTime S_LASTCHANGE
		{
			get;
			set;
		}

		public string S_LASTMODIFIER
		{
			get;
			set;
		}

		public string S_COMMENT
		{
			get;
			set;
		}

		public Guid S_REFID_MANDANT
		{
			get;
			set;
		}

		public int SONDERTAGE
		{
			get;
			set;
		}

		public string TYP
		{
			get;
			set;
		}
	}
    /// <summary>
    /// TYP is a string here, whereas ZEITZONE_TYP on the person types is an int.
    /// </summary>
    public class TAB_ZEITZONE
	{
		public Guid ID
		{
			get;
			set;
		}

		public string NAME
		{
			get;
			set;
		}

		public DateTime S_LASTCHANGE
		{
			get;
			set;
		}

		public string S_LASTMODIFIER
		{
			get;
			set;
		}

		public string S_COMMENT
		{
			get;
			set;
		}

		public Guid S_REFID_MANDANT
		{
			get;
			set;
		}

		public string TYP
		{
			get;
			set;
		}
	}
    /// <summary>
    /// TAB_BESUCH and TAB_PERSON_ZUTRITTSPROFIL carry a REFID_ZUTRITTSPROFIL Guid column alongside
    /// this type.
    /// </summary>
    public class TAB_ZUTRITTSPROFIL
	{
		public Guid ID
		{
			get;
			set;
		}

		public string NAME
		{
			get;
			set;
		}

		public DateTime S_LASTCHANGE
		{
			get;
			set;
		}

		public string S_LASTMODIFIER
		{
			get;
			set;
		}

		public string S_COMMENT
		{
			get;
			set;
		}

		public Guid S_REFID_MANDANT
		{
			get;
			set;
		}

		public string KUERZEL
		{
			get;
			set;
		}
	}
}
