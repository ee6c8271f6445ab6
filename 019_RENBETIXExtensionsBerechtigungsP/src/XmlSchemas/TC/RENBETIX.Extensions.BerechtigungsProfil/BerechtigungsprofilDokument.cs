/*
 * Converts a Berechtigungsprofil object graph to and from XML, and checks it both against its own
 * rules and against an XSD schema embedded in the assembly. Load parses bytes, can check them
 * against the schema, maps elements into entities through the Get...From... readers and then runs
 * ValidateProfil. Save runs ValidateProfil, builds the document through the Create... writers,
 * checks it against the schema and serialises it; AddUpBerechtigungsprofile merges one profile
 * into another and then calls Save. Problems are collected as ValidationMessage entries, and any
 * Error-level entry makes the result carry null instead of a profile or bytes. The profile's
 * Version string picks attribute names, which optional parts are written and which schema file is
 * used, mostly by comparing it with threshold strings through string.Compare.
 */
using RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Profil;
using RENBETIX.Extensions.BerechtigungsProfil.Results;
using RENBETIX.Extensions.BerechtigungsProfil.XmlSchemas;
using log4net;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.XPath;
namespace RENBETIX.Extensions.BerechtigungsProfil
{
    /// <summary>
    /// Sämtliche Abbildungen von RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Profil.Berechtigungsprofil in xml-Dokumente, inkl. Validierung gegen Schema
    /// Ausgelegt zur zentralen Nutzung in CARE
    /// </summary>
    public static class BerechtigungsprofilDokument
    {
        /// <summary>
        /// Receives the warnings for XML elements the readers skip and the error logged when
        /// merging profiles fails.
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(typeof(BerechtigungsprofilDokument));
        /// <summary>
        /// Holds the schema messages of the validation run in progress. ValidationEventHandler
        /// appends to whatever list this field references, so ValidateXDocument replaces it with a
        /// fresh list and reads it only while holding _SchemaValidationErrorMsgListLock.
        /// </summary>
        private static List<ValidationMessage> _SchemaValidationErrorMsgList;
        private static readonly object _SchemaValidationErrorMsgListLock = new object();
        /// <summary>
        /// Maps the lowest firmware version of each range to the schema version that range uses.
        /// The values must match the cases in GetXsdFileNameForSchemaVersion. Every key has
        /// revision 0 because the lookup also sets the parsed revision to 0 before comparing.
        /// </summary>
        private static readonly Dictionary<Version, string> _FirmwareSchema = new Dictionary<Version, string>
        {
            {new Version(1,0,0,0),"1.0"},
            {new Version(1,4,0,0),"2.0"},
            {new Version(1,10,0,0),"3.0"},
            {new Version(3,18,0,0),"4.0"},
            {new Version(3,19,0,0),"5.0"},
            {new Version(3,38,0,0),"6.0"},
            {new Version(6,2,0,0),"7.0"},
            {new Version(8,6,0,0),"8.0"}
        };

        /// <summary>
        /// Benötigte XML-Schema wird anhand der Firmware abgeleitet.
        /// </summary>
        /// <param name="firmwareVersion">D-Control Firmware</param>
        /// <returns></returns>
        public static string GetXsdSchemaVersionForFirmwareVersion(string firmwareVersion)
        {
            if (string.IsNullOrWhiteSpace(firmwareVersion))
            {
                return "1.0";
            }

            if (!Version.TryParse(firmwareVersion, out var parsedFirmwareVersion))
            {
                // Text that cannot be parsed is an error here, while blank text takes the default
                // above.
                throw new ArgumentException("Version.TryParse failed");
            }
            // A three-part string such as "1.4.0" parses with revision -1, which sorts below the
            // key 1.4.0.0. Forcing revision 0 makes it equal that key, so it yields "2.0" instead
            // of falling through to "1.0".
            parsedFirmwareVersion = new Version(parsedFirmwareVersion.Major, parsedFirmwareVersion.Minor, parsedFirmwareVersion.Build, 0); // no revision

            foreach (var firmwareSchemaVersionKvp in _FirmwareSchema.OrderByDescending(v => v.Key))
            {
                if (firmwareSchemaVersionKvp.Key.CompareTo(parsedFirmwareVersion) <= 0)
                {
                    return firmwareSchemaVersionKvp.Value;
                }
            }
            return "8.0";
        }
        public static string GetXsdFileNameForSchemaVersion(string version)
        {
            // Maps a schema version string to the manifest resource name of its embedded XSD.
            // ValidateXDocument passes the document's Version attribute here, so any other value,
            // including null, reaches the default branch and throws.
            switch (version)
            {
                case "1.0":
                    return "RENBETIX.Extensions.BerechtigungsProfil.XmlSchemas.TC.BerechtigungsprofilV1.xsd";
                case "2.0":
                    return "RENBETIX.Extensions.BerechtigungsProfil.XmlSchemas.TC.BerechtigungsprofilV2.xsd";
                case "3.0":
                    return "RENBETIX.Extensions.BerechtigungsProfil.XmlSchemas.TC.BerechtigungsprofilV3.xsd";
                case "4.0":
                    return "RENBETIX.Extensions.BerechtigungsProfil.XmlSchemas.TC.BerechtigungsprofilV4.xsd";
                case "5.0":
                    return "RENBETIX.Extensions.BerechtigungsProfil.XmlSchemas.TC.BerechtigungsprofilV5.xsd";
                case "6.0":
                    return "RENBETIX.Extensions.BerechtigungsProfil.XmlSchemas.TC.BerechtigungsprofilV6.xsd";
                case "7.0":
                    return "RENBETIX.Extensions.BerechtigungsProfil.XmlSchemas.TC.BerechtigungsprofilV7.xsd";
                case "8.0":
                    return "RENBETIX.Extensions.BerechtigungsProfil.XmlSchemas.TC.BerechtigungsprofilV8.xsd";
                default:
                    // Load catches this and turns it into an error message; Save does not catch
                    // it, so there it reaches the caller.
                    throw new Exception($"Schema version: \"{version}\" is not supported");
            }
        }
        /// <summary>
        /// Auflistung aller verfügbaren D-Control Firmwareversionen.
        /// </summary>
        public static string[] GetAllFirmwareVersionen()
        {
            return _FirmwareSchema.Keys.Select(f => f.ToString(3)).ToList().ToArray();
        }
        public static string[] GetAllSelectableFirwareVersionen(string actualFirmeware)
        {
            if (string.IsNullOrWhiteSpace(actualFirmeware))
            {
                return new string[] { };
            }
            // Blank input gives an empty array. Otherwise each known firmware is kept when
            // CompareToIgnoreRevision against the given firmware is not positive; Version.Parse
            // throws if the argument cannot be parsed.
            return GetAllFirmwareVersionen().Where(f => Version.Parse(f).CompareToIgnoreRevision(Version.Parse(actualFirmeware)) <= 0).ToArray();
        }
        public static string[] GetAllXsdSchemaVersionen()
        {
            // One schema string per firmware key, taken from the same dictionary, so this list and
            // GetXsdFileNameForSchemaVersion must be kept in step.
            return _FirmwareSchema.Values.ToList().ToArray();
        }

        public static string[] GetAllSelectableSchemaVersionen(string actualSchema)
        {
            if (string.IsNullOrWhiteSpace(actualSchema))
            {
                return new string[] { };
            }
            // Schema strings parse as two-part versions, for example "5.0" becomes 5.0. Each one
            // is kept when CompareToIgnoreRevision against the actual schema is not positive.
            return GetAllXsdSchemaVersionen().Where(f => Version.Parse(f).CompareToIgnoreRevision(Version.Parse(actualSchema)) <= 0).ToArray();
        }

		/// <summary>
		/// Erstellt aus XML-Dokument das entsprechende Profil
		/// </summary>
		/// <param name="xmlDoc">Load Doc Bytes</param>
		/// <param name="isEnabledSchemaValidation">True: Schema Validierung wird nach ValidationRoutine durchgeführt.</param>
		/// <returns>LoadResult containing berechtigugnsprofil (can be null) and ValidationMessages</returns>
		public static LoadResult Load(byte[] xmlDoc, bool isEnabledSchemaValidation = false)
        {
            // Four stages run in order: parse the bytes, optionally check them against the schema
            // named by the Version attribute, map them to a profile, and run the entity checks.
            // Each stage catches its own exceptions and turns them into Error messages, so callers
            // get messages rather than exceptions except for null input. Warnings are kept
            // alongside a returned profile; any Error gives a LoadResult with a null profile.
            if (xmlDoc == null)
            {
                throw new ArgumentNullException("Berechtigungsprofil Load");
            }
            var allMsgs = new List<ValidationMessage>();
            XDocument xDocument;
            try
            {
                // Load XML
                try
                {
                    // The reader refuses DTDs and has no resolver, so a document that carries a
                    // DTD fails here. The exception message then becomes the only entry of the
                    // result.
                    using (var ms = new MemoryStream(xmlDoc))
                    using (var reader = XmlReader.Create(ms, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                    {
                        xDocument = XDocument.Load(reader, LoadOptions.None);
                    }
                }
                catch (Exception ex)
                {
                    // Code 1 marks messages taken from exceptions; the GetValidationMsg calls in
                    // this class pass 0.
                    allMsgs.Add(new ValidationMessage() { Code = 1, Message = ex.Message, Level = EnumValidationMessageLevel.Error });
                    return new LoadResult(null, allMsgs);
                }

                // OPTIONAL: Validate XML-Schema
                if (isEnabledSchemaValidation)
                {
                    try
                    {
                        // Schema messages come before entity messages in the result. A missing or
                        // unsupported Version attribute throws inside ValidateXDocument and is
                        // reported here as an error.
                        allMsgs.AddRange(ValidateXDocument(xDocument));
                    }
                    catch (Exception ex)
                    {
                        allMsgs.Add(new ValidationMessage() { Code = 1, Message = ex.Message, Level = EnumValidationMessageLevel.Error });
                    }
                    // Schema errors stop the load before mapping, so when validation is on the
                    // readers only see documents that passed the schema. Schema warnings alone let
                    // the load continue.
                    if (allMsgs.Count(vm => vm.Level == EnumValidationMessageLevel.Error) > 0)
                    {
                        return new LoadResult(null, allMsgs);
                    }
                }

                // Transform XML-Document to Berechtigungsprofil
                Berechtigungsprofil profil = null;
                try
                {
                    // A reader exception aborts the mapping and skips ValidateProfil; examples are
                    // a non-numeric DordalixId or a missing Betriebsmodus. Elements lacking a
                    // mandatory identifier are instead skipped with a log warning and produce no
                    // message.
                    profil = GetBerechtigungsprofilFromXBerechtigungsprofil(xDocument);
                    allMsgs.AddRange(ValidateProfil(profil));
                }
                catch (Exception ex)
                {
                    allMsgs.Add(new ValidationMessage() { Code = 1, Message = ex.Message, Level = EnumValidationMessageLevel.Error });
                }

                // Entity errors from ValidateProfil, such as two entrances with one Token in the
                // same Region, also discard the profile, even though it was fully built.
                if (allMsgs.Count(vm => vm.Level == EnumValidationMessageLevel.Error) > 0)
                {
                    return new LoadResult(null, allMsgs);
                }

                // Reached only when there are no errors; any warnings are returned with the
                // profile.
                return new LoadResult(profil, allMsgs);
            }
            finally
            {
                xDocument = null;
            }
        }
        /// <summary>
        /// Validiert und serialisiert das Berechtigungsprofil
        /// </summary>
        /// <param name="profil"></param>
        /// <returns>SaveResult containing serialized data and ValidationMessages. (Validate : EnumValidationMessageLevel.Error => null )</returns>
        public static SaveResult Save(Berechtigungsprofil profil)
        {
            // The entity checks run on the objects first, and an Error stops the method before any
            // XML is built. Only then is the document created and checked against the schema,
            // because the schema file is chosen from the Version attribute that CreateXDocument
            // writes. Unlike Load, an exception from building or validating the document reaches
            // the caller.
            if (profil == null)
            {
                throw new ArgumentNullException("Save Berechtigungsprofil");
            }

            var allMsgs = ValidateProfil(profil);
            if (allMsgs.Count(vm => vm.Level == EnumValidationMessageLevel.Error) > 0)
            {
                // return all Error messages
                return new SaveResult(null, allMsgs);
            }

            // A blank profil.Version is written as "8.0" by GetVersionAttribute, so such a profile
            // is built and validated as version 8.
            XDocument xDocument = CreateXDocument(profil);

            try
            {
                // Validate XML-Schema
                allMsgs.AddRange(ValidateXDocument(xDocument));

                // Schema messages are appended after the entity warnings, and bytes are produced
                // only when neither step reported an Error.
                if (allMsgs.Count(vm => vm.Level == EnumValidationMessageLevel.Error) > 0)
                {
                    // return all Error messages
                    return new SaveResult(null, allMsgs);
                }

                byte[] data = null;
                using (var ms = new MemoryStream())
                {
                    // DisableFormatting writes the document without added indentation or line
                    // breaks.
                    xDocument.Save(ms, SaveOptions.DisableFormatting);
                    data = ms.ToArray();
                }

                return new SaveResult(data, allMsgs);
            }
            finally
            {
                xDocument = null;
            }

        }
        /// <summary>
        /// Fügt ein Berechtigungsprofil zusammen, Addition: sourceProfil + addProfil(Region = addRegion)
        /// Validiert und serialisiert das Berechtigungsprofil
        /// </summary>
        /// <param name="sourceProfil"></param>
        /// <param name="addProfil"></param>
        /// <param name="addRegion"></param>
        /// <returns>SaveResult containing serialized data and ValidationMessages. (Validate : EnumValidationMessageLevel.Error => null )</returns>
        public static SaveResult AddUpBerechtigungsprofile(Berechtigungsprofil sourceProfil, Berechtigungsprofil addProfil, string addRegion)
        {
            // Merges addProfil into sourceProfil in place. addRegion is appended to
            // AvailableRegions; every entrance, entrance group, person and special day of
            // addProfil gets its Region overwritten with addRegion and is added to sourceProfil as
            // the same object. Both caller objects are therefore changed even if Save later
            // reports errors. Any exception, including one from Save or a null profile, is logged
            // and returned as a single Error message.
            try
            {
                // Create XSD Schema Profil
                if (string.Compare("5.0", sourceProfil.Version) > 0)
                {
                    // string.Compare("5.0", "4.0") is positive, so a source of version 4.0 or
                    // below is rejected here; "5.0" through "8.0" sort at or after "5.0" and pass.
                    throw new ArgumentException($"AddUpBerechtigungsprofile function is supported since schema version 5.0. Excisting version: {sourceProfil.Version}");
                }

                // Adding a region that is already present is not prevented. Clashing entities,
                // such as two entrances with one Token in the same Region, are reported later by
                // ValidateProfil inside Save.
                sourceProfil.AvailableRegions.Add(addRegion);

                foreach (var eingang in addProfil.Eingaenge)
                {
                    eingang.Region = addRegion;
                    sourceProfil.Eingaenge.Add(eingang);
                }

                foreach (var eingangGruppe in addProfil.EingangGruppen)
                {
                    eingangGruppe.Region = addRegion;
                    sourceProfil.EingangGruppen.Add(eingangGruppe);
                }

                foreach (var person in addProfil.Personen)
                {
                    person.Region = addRegion;
                    sourceProfil.Personen.Add(person);
                }

                foreach (var sondertag in addProfil.Kalender)
                {
                    sondertag.Region = addRegion;
                    sourceProfil.Kalender.Add(sondertag);
                }

                return Save(sourceProfil);
            }
            catch (Exception ex)
            {
                // Uses Code 0, unlike the Code 1 exception messages of Load.
                var vm = new ValidationMessage() { Code = 0, Message = ex.Message, Level = EnumValidationMessageLevel.Error };
                _logger.Error("Error while adding up profiles", ex);
                return new SaveResult(null, new List<ValidationMessage>() { vm });
            }
        }
        /// <summary>
        /// Performs entity validation
        /// </summary>
        private static List<ValidationMessage> ValidateProfil(Berechtigungsprofil profil)
        {
            // Runs the four collection checks in a fixed order, so the messages come grouped as
            // entrances, persons, calendar, then entrance groups. The person check also receives
            // the entrance list.
            List<ValidationMessage> allMsg = new List<ValidationMessage>();
            allMsg.AddRange(ValidateEingaenge(profil.Eingaenge));
            allMsg.AddRange(ValidatePersonen(profil.Personen, profil.Eingaenge));
            allMsg.AddRange(ValidateKalender(profil.Kalender));
            allMsg.AddRange(ValidateEingangGruppen(profil.EingangGruppen));
            return allMsg;
        }
        /// <summary>
        /// Validiert XML-Dokument mit XSD-Schema enthalten in Assembly
        /// </summary>
        private static List<ValidationMessage> ValidateXDocument(XDocument xDocument)
        {
            // Takes the XSD named after the document's own Version attribute from the assembly's
            // embedded resources, adds it to a schema set and validates the document. It returns
            // one message per schema error or warning. A missing resource throws, as does a
            // Version without a matching schema name.
            if (xDocument == null)
            {
                throw new ArgumentNullException("ValidateXMLSchema");
            }

            Assembly assembly = Assembly.GetExecutingAssembly();
            string schemaFileName = GetXsdFileNameForSchemaVersion(GetXDocumentsVersion(xDocument));

            using (Stream xsdStream = assembly.GetManifestResourceStream(schemaFileName))
            {
                if (xsdStream == null)
                {
                    throw new NullReferenceException("xsdStream");
                }

                // A new schema set is built on every call; the XSD is read from the resource
                // stream when it is added.
                var xmlSchemaSet = new XmlSchemaSet();
                xmlSchemaSet.Add(null, XmlReader.Create(xsdStream));
                ValidationEventHandler validationHandler = new ValidationEventHandler(ValidationEventHandler);

                // The lock makes concurrent calls take turns because ValidationEventHandler writes
                // into the static list. Each call installs a new list, so a list already returned
                // to a caller is not changed by later calls.
                lock (_SchemaValidationErrorMsgListLock)
                {
                    _SchemaValidationErrorMsgList = null;
                    _SchemaValidationErrorMsgList = new List<ValidationMessage>();

                    // Because a handler is passed, Validate reports each problem through the
                    // handler instead of throwing. The call runs synchronously, so it finishes
                    // before the lock is released.
                    xDocument.Validate(xmlSchemaSet, validationHandler);

                    return _SchemaValidationErrorMsgList;
                }
            }
        }
        /// <summary>
        /// returns attribute value from xml element Berechtigungsprofil/Version
        /// </summary>
        private static string GetXDocumentsVersion(XDocument xDocument)
        {
            // Reads Version only from a root named Berechtigungsprofil without a namespace. A
            // different root or an absent attribute gives null, which
            // GetXsdFileNameForSchemaVersion rejects.
            XElement xBerechtigungsprofil = xDocument.Element("Berechtigungsprofil");
            try
            {
                string xmlVersion = null;
                if (xBerechtigungsprofil != null)
                {
                    xmlVersion = xBerechtigungsprofil.Attribute("Version")?.Value;
                }

                return xmlVersion;
            }
            finally
            {
                xBerechtigungsprofil = null;
            }
        }
        /// <summary>
        /// returns attribute value from xml element Berechtigungsprofil/AvailableRegions
        /// </summary>
        private static List<string> GetXAvailableRegions(XDocument xDocument, string version)
        {
            // erst ab 5.0
            if (string.Compare("5.0", version) > 0)
            {
                // Documents before schema 5.0 carry no regions, so the attribute is ignored for
                // them. For example, version "4.0" gives an empty list even if the attribute is
                // present.
                return new List<string>();
            }
            XElement xBerechtigungsprofil = xDocument.Element("Berechtigungsprofil");
            try
            {
                string regions = null;
                if (xBerechtigungsprofil != null)
                {
                    regions = xBerechtigungsprofil.Attribute("AvailableRegions")?.Value;
                }

                if (!string.IsNullOrWhiteSpace(regions))
                {
                    // Reverses GetAvailableRegionsAttribute: "Nord;Sued" becomes two entries.
                    // Empty pieces from doubled or trailing separators are kept as empty strings.
                    return regions.Split(';').ToList();
                }

                return new List<string>();
            }
            finally
            {
                xBerechtigungsprofil = null;
            }
        }
        /// <summary>
        /// Reads Standort from the root for any version, while the writer emits it only from 6.0. A
        /// missing root or attribute gives null.
        /// </summary>
        private static string GetXStandortAttribute(XDocument xDocument)
        {
            XElement xBerechtigungsprofil = xDocument.Element("Berechtigungsprofil");
            try
            {
                string value = null;
                if (xBerechtigungsprofil != null)
                {
                    value = xBerechtigungsprofil.Attribute("Standort")?.Value;
                }

                return value;
            }
            finally
            {
                xBerechtigungsprofil = null;
            }
        }
        /// <summary>
        /// Reads ServerZeitzone for any version, while the writer emits it only from 7.0. A missing
        /// root or attribute gives null.
        /// </summary>
        private static string GetXServerZeitzoneAttribute(XDocument xDocument)
        {
            XElement xBerechtigungsprofil = xDocument.Element("Berechtigungsprofil");
            try
            {
                string value = null;
                if (xBerechtigungsprofil != null)
                {
                    value = xBerechtigungsprofil.Attribute("ServerZeitzone")?.Value;
                }

                return value;
            }
            finally
            {
                xBerechtigungsprofil = null;
            }
        }
        /// <summary>
        /// Reads the root's Name for any version, while GetDeviceNameAttribute writes it only from
        /// 6.0.
        /// </summary>
        private static string GetXNameAttribute(XDocument xDocument)
        {
            XElement xBerechtigungsprofil = xDocument.Element("Berechtigungsprofil");
            try
            {
                string value = null;
                if (xBerechtigungsprofil != null)
                {
                    value = xBerechtigungsprofil.Attribute("Name")?.Value;
                }

                return value;
            }
            finally
            {
                xBerechtigungsprofil = null;
            }
        }
        /// <summary>
        /// Nicht threadsicher!
        /// </summary>
        private static void ValidationEventHandler(object sender, ValidationEventArgs e)
        {
            // Adds one message per event and leaves Code unset. It writes into
            // _SchemaValidationErrorMsgList, which must already point at a fresh list, so it
            // belongs to the Validate call made by ValidateXDocument while the lock is held.
            switch (e.Severity)
            {
                case XmlSeverityType.Error:
                    _SchemaValidationErrorMsgList.Add(new ValidationMessage() { Level = EnumValidationMessageLevel.Error, Message = e.Message });
                    break;
                case XmlSeverityType.Warning:
                    _SchemaValidationErrorMsgList.Add(new ValidationMessage() { Level = EnumValidationMessageLevel.Warning, Message = e.Message });
                    break;
            }
        }
        /// <summary>
        /// Builds the whole document in one expression. Helpers return null for parts that the
        /// profile's version does not allow or that equal their default; XElement ignores null
        /// content, so those parts are left out. Attributes placed after the child elements in the
        /// argument list still become attributes of the root. Every child helper receives
        /// version.Value, so a blank profile version is treated as "8.0" throughout.
        /// </summary>
        private static XDocument CreateXDocument(Berechtigungsprofil profil)
        {
            var version = GetVersionAttribute("Version", profil.Version); // Version as first attribute
            var availableRegions = GetAvailableRegionsAttribute("AvailableRegions", profil.AvailableRegions, profil.Version);
            var name = GetDeviceNameAttribute("Name", profil.Name, profil.Version);
            var standort = GetStandortAttribute("Standort", profil.Standort, profil.Version);
            var serverZeitzone = GetServerZeitzoneAttribute("ServerZeitzone", profil.ServerZeitzone, profil.Version);

            var new_XDocument = new XDocument(new XDeclaration("1.0", "utf-8", "yes"), new object[]
            {
                new XElement("Berechtigungsprofil",
                    version,
                    availableRegions,
                    CreateXEingaenge(profil.Eingaenge, version.Value),
                    CreateXEingangGruppen(profil.EingangGruppen, version.Value),
                    CreateXPersonen(profil.Personen, version.Value),
                    CreateXKalender(profil.Kalender, version.Value),
                    name,
                    standort,
                    serverZeitzone
                )
            });
            return new_XDocument;
        }
        /// <summary>
        /// An empty list returns null, so no Eingaenge element is written at all, unlike Kalender,
        /// which stays as an empty element. Entrances are sorted by Token. Their rules are
        /// de-duplicated and sorted by Betriebsmodus, ZeitVon and ZeitBis, so output order follows
        /// these keys, with ties kept in list order.
        /// </summary>
        private static XElement CreateXEingaenge(List<Eingang> eingaenge, string version)
        {
            if (eingaenge.Count <= 0)
            {
                return null;
            }
            var eingaengeNormalized = eingaenge.OrderBy(e => e.Token);
            return new XElement("Eingaenge",
                eingaengeNormalized.Select(
                    eingang => new XElement("Eingang",
                        new XAttribute("GlobalName", eingang.GlobalName),
                        GetEingangTokenAttribute(eingang.Token, version),
                        GetDordalixIdAttribute("DordalixId", eingang.DordalixId, version),
                        GetRegionAttribute(eingang.Region, version),
                        new XElement("EingangZeitRegeln",
                            from ezr in Optimize(eingang.EingangZeitRegeln).OrderBy(ez => ez.Betriebsmodus).ThenBy(ez => ez.ZeitVon).ThenBy(ez => ez.ZeitBis)
                            select CreateEingangZeitRegel(ezr, version)
                        )
                    )
                )
            );
        }
        /// <summary>
        /// Builds one rule element from helpers that each return null to leave a value out: when it
        /// is absent, equals its default or, for Quelle, is not allowed below 2.0. Betriebsmodus is
        /// always written as its integer value.
        /// </summary>
        private static XElement CreateEingangZeitRegel(EingangZeitRegel ezr, string version)
        {
            XName name = "EingangZeitRegel";

            object[] objects = new object[]
            {
                new XAttribute("Betriebsmodus", (int)ezr.Betriebsmodus),
                GetZeitAttribute("ZeitVon", ezr.ZeitVon),
                GetZeitAttribute("ZeitBis", ezr.ZeitBis),
                GetRegelPrioEingangAttribute("RegelPrio", ezr.RegelPrio, ezr.Betriebsmodus),
                GetGueltigAttribute("GueltigVon", ezr.GueltigVon),
                GetGueltigAttribute("GueltigBis", ezr.GueltigBis),
                GetEnumTageAttribute("Wochentage", (int?)ezr.Wochentage),
                GetEnumTageAttribute("Sondertage", (int?)ezr.Sondertage),
                GetQuelleAttribute("Quelle", ezr.Quelle, version)
            };

            return new XElement(name, objects);
        }
        /// <summary>
        /// An empty person list writes no Personen element; persons are sorted by Token.
        /// </summary>
        private static XElement CreateXPersonen(List<Person> personen, string version)
        {
            if (personen.Count <= 0)
            {
                return null;
            }
            var personenNormalized = personen.OrderBy(p => p.Token);
            return new XElement("Personen",
                personenNormalized.Select(
                    person => CreateXPerson(person, version)
                )
            );
        }
        /// <summary>
        /// Writes the token under the version-dependent name, the validity dates, Name from 2.0 and
        /// Region from 5.0. The IdentMedien and PersonZeitRegeln elements are always written, even
        /// when empty. Media are sorted by Key then Typ; rules are de-duplicated and sorted by
        /// RefToken, RegelPrio, ZeitVon and ZeitBis.
        /// </summary>
        private static XElement CreateXPerson(Person person, string version)
        {
            // "Token" ab Version 3.0, davor "GlobalId"
            XElement xPerson = new XElement("Person",
                        GetPersonTokenAttribute(person.Token, version),
                        GetGueltigAttribute("GueltigVon", person.GueltigVon),
                        GetGueltigAttribute("GueltigBis", person.GueltigBis),
                        GetNameAttribute("Name", person.Name, version),
                        GetRegionAttribute(person.Region, version),
                        new XElement("IdentMedien",
                            from im in person.IdentMedien.OrderBy(im => im.Key).ThenBy(im => im.Typ)
                            select CreateXIdentMedium(im, version)
                        ),
                        new XElement("PersonZeitRegeln",
                            from pzr in Optimize(person.PersonenZeitRegeln).OrderBy(pz => pz.RefToken).ThenBy(pz => pz.RegelPrio).ThenBy(pz => pz.ZeitVon).ThenBy(pz => pz.ZeitBis)
                            select CreateXPersonZeitRegel(pzr, version)
                        )
            );
            // Berechtigungsgueltigkeit is written only for versions that sort at or after "8.0".
            // For "7.0", string.Compare("8.0", "7.0") is positive, so the element is skipped even
            // when it is set.
            if (string.Compare("8.0", version) <= 0 && person.Berechtigungsgueltigkeit != null)
            {
                XName name = "Berechtigungsgueltigkeit";
                var xBerechtitigungsgueltigkeit = new XElement(name, GetBerechtigungsgueltigkeitDauerAttribute("Dauer", person.Berechtigungsgueltigkeit?.Dauer), GetBerechtigungsgueltigkeitDauertypAttribute("DauerTyp", (int?)person.Berechtigungsgueltigkeit?.DauerTyp));
                xPerson.Add(xBerechtitigungsgueltigkeit);
            }
            return xPerson;
        }
        /// <summary>
        /// Follows the same pattern as CreateEingangZeitRegel. TypToken appears only from 3.0, and
        /// the default RegelPrio depends on IstVerbot, so both values feed the choice of which
        /// attributes are written.
        /// </summary>
        private static XElement CreateXPersonZeitRegel(PersonZeitRegel pzr, string version)
        {
            XName name = "PersonZeitRegel";

            object[] objects = new object[]
            {
                GetPersonZeitRegelRefTokenAttribute(pzr.RefToken, version),
                GetPersonZeitRegelTypRefTokenAttribute("TypToken", pzr.TypToken, version),
                GetZeitAttribute("ZeitVon", pzr.ZeitVon),
                GetZeitAttribute("ZeitBis", pzr.ZeitBis),
                GetIstVerbotAttribute("IstVerbot", pzr.IstVerbot),
                GetRegelPrioPersonAttribute("RegelPrio", pzr.RegelPrio, pzr.IstVerbot),
                GetGueltigAttribute("GueltigVon", pzr.GueltigVon),
                GetGueltigAttribute("GueltigBis", pzr.GueltigBis),
                GetEnumTageAttribute("Wochentage", (int?)pzr.Wochentage),
                GetEnumTageAttribute("Sondertage", (int?)pzr.Sondertage),
                GetQuelleAttribute("Quelle", pzr.Quelle, version)
            };

            return new XElement(name, objects);
        }
        /// <summary>
        /// Key is always written. Typ is omitted when it is SOFTWARE or null, Label when blank, and
        /// the repeat-delay flag unless it is true and the version is 2.0 or later. An omitted Typ
        /// reads back as null, not SOFTWARE.
        /// </summary>
        private static XElement CreateXIdentMedium(IdentMedium im, string version)
        {
            XName name = "IdentMedium";

            object[] objects = new object[]
            {
                GetIdentMediumTypAttribute("Typ", (int?)im.Typ),
                new XAttribute("Key", im.Key),
                GetLabelAttribute("Label", im.Label),
                GetIgnoreZutrittsWiederholverzoegerungAttribute("IgnoreZutrittsWiederholverzoegerung", im.IgnoreZutrittsWiederholverzoegerung, version)
            };

            return new XElement(name, objects);
        }
        /// <summary>
        /// An empty calendar still writes an empty Kalender element. Days are sorted by the Datum
        /// string, then by type; Datum is written exactly as stored, and Region only from 5.0.
        /// </summary>
        private static XElement CreateXKalender(List<Sondertag> kalender, string version)
        {
            if (kalender.Count <= 0)
            {
                return new XElement("Kalender");
            }
            var kalenderNormalized = kalender.OrderBy(k => k.Datum).ThenBy(k => k.SondertagesTyp);
            return new XElement("Kalender",
                kalenderNormalized.Select(
                    k => new XElement("Sondertag",
                        new XAttribute("SondertagTyp", (int)k.SondertagesTyp),
                        new XAttribute("Datum", k.Datum),
                        GetRegionAttribute(k.Region, version)
                    )
                )
            );
        }
        /// <summary>
        /// Entrance groups exist only from schema 3.0: for "2.0", string.Compare("3.0", "2.0") is
        /// positive and the element is omitted. Otherwise an empty list yields an empty element and
        /// groups are sorted by Token. A group with no RefEingangTokens returns null and is dropped
        /// from the output.
        /// </summary>
        private static XElement CreateXEingangGruppen(List<EingangGruppe> eingangGruppen, string version)
        {
            // erst ab 3.0
            if (string.Compare("3.0", version) > 0)
            {
                return null;
            }
            if (eingangGruppen.Count <= 0)
            {
                return new XElement("EingangGruppen");
            }

            var eingangGruppenNormalized = eingangGruppen.OrderBy(eg => eg.Token);

            return new XElement("EingangGruppen",
                eingangGruppenNormalized.Select(
                    eg =>
                    {
                        if (eg.RefEingangTokens.Count > 0)
                        {
                            return new XElement("EingangGruppe",
                                new XAttribute("Token", eg.Token),
                                new XAttribute("GlobalName", eg.GlobalName),
                                GetDordalixIdAttribute("DordalixId", eg.DordalixId, version),
                                GetRegionAttribute(eg.Region, version),
                                GetEingangGruppeRefTokenEingangXElementList("RefTokenEingang", eg.RefEingangTokens)
                            );
                        }
                        return null;
                    }
                )
            );
        }
        /// <summary>
        /// Checks each entrance against the whole list, so a clash is reported once per member: two
        /// entrances with Token "A" and Region null produce two error messages. Token and
        /// DordalixId must be unique within a Region, and DordalixId must lie in 0..16383. Each
        /// entrance's rules are checked after its own fields.
        /// </summary>
        private static List<ValidationMessage> ValidateEingaenge(List<Eingang> eingaenge)
        {
            List<ValidationMessage> allMsg = new List<ValidationMessage>();
            foreach (var eingang in eingaenge)
            {
                // Token muss eindeutig sein
                if (eingaenge.FindAll(e => e.Token == eingang.Token && e.Region == eingang.Region).Count() > 1)
                {
                    allMsg.Add(GetValidationMsg(0, EnumValidationMessageLevel.Error, string.Format(Resources.ContractText.Msg_EingangIdNotUnique, eingang.Token)));
                }

                if (eingang.DordalixId != null)
                {
                    // DordalixId muss eindeutig sein
                    if (eingaenge.FindAll(e => e.DordalixId == eingang.DordalixId && e.Region == eingang.Region).Count() > 1)
                    {
                        allMsg.Add(GetValidationMsg(0, EnumValidationMessageLevel.Error, string.Format(Resources.ContractText.Msg_EingangDordalixIdNotUnique, eingang.DordalixId.Value, eingang.Token)));
                    }
                    // Range 0..16383
                    if (eingang.DordalixId.Value > 16383 || eingang.DordalixId.Value < 0)
                    {
                        allMsg.Add(GetValidationMsg(0, EnumValidationMessageLevel.Error, string.Format(Resources.ContractText.Msg_EingangDordalixIdNotInRange, eingang.DordalixId.Value, eingang.Token)));
                    }
                }

                // ValidationEingangZeitRegeln
                allMsg.AddRange(ValidateEingangZeitRegeln(eingang.EingangZeitRegeln, eingang));
            }
            return allMsg;
        }
        /// <summary>
        /// Badly formatted times or dates are Errors, while ZeitVon after ZeitBis or GueltigVon
        /// after GueltigBis are only Warnings, so such a rule still saves. Blank values skip the
        /// format checks. Example: ZeitVon "18:00" and ZeitBis "08:00" both have a valid format,
        /// but "18:00" sorts after "08:00", giving one warning.
        /// </summary>
        private static List<ValidationMessage> ValidateEingangZeitRegeln(List<EingangZeitRegel> eingangZeitRegeln, Eingang eingang)
        {
            List<ValidationMessage> allMsg = new List<ValidationMessage>();
            foreach (var ezr in eingangZeitRegeln)
            {
                // Validate EnumBetriebsmodus
                if (!Enum.IsDefined(typeof(EnumBetriebsmodus), ezr.Betriebsmodus))
                {
                    // The reader's Enum.TryParse accepts any integer text, so an undefined number
                    // such as 99 gets this far and is rejected here by Enum.IsDefined.
                    allMsg.Add(GetValidationMsg(0, EnumValidationMessageLevel.Error, string.Format(Resources.ContractText.Msg_EnumBetriebsmodus, ezr.Betriebsmodus.ToString(), eingang.Token)));
                }

                // Validate ZeitVon
                if (!string.IsNullOrWhiteSpace(ezr.ZeitVon) && !IsValidZeitFormat(ezr.ZeitVon))
                {
                    allMsg.Add(GetValidationMsg(0, EnumValidationMessageLevel.Error, string.Format(Resources.ContractText.Msg_ZeitVonEingangZeitRegel, ezr.ZeitVon, eingang.Token)));
                }

                // Validate ZeitBis
                if (!string.IsNullOrWhiteSpace(ezr.ZeitBis) && !IsValidZeitFormat(ezr.ZeitBis))
                {
                    allMsg.Add(GetValidationMsg(0, EnumValidationMessageLevel.Error, string.Format(Resources.ContractText.Msg_ZeitBisEingangZeitRegel, ezr.ZeitBis, eingang.Token)));
                }

                // ValidateVonBisZeitFormat
                if (!IsValidVonBisZeitFormat(ezr.ZeitVon, ezr.ZeitBis))
                {
                    allMsg.Add(GetValidationMsg(0, EnumValidationMessageLevel.Warning, string.Format(Resources.ContractText.Msg_ZeitVonGroesserZeitBisEingangZeitRegel, ezr.ZeitVon, ezr.ZeitBis, eingang.Token)));
                }

                // Validate GueltigVon
                if (!string.IsNullOrWhiteSpace(ezr.GueltigVon) && !IsValidGueltigFormat(ezr.GueltigVon))
                {
                    allMsg.Add(GetValidationMsg(0, EnumValidationMessageLevel.Error, string.Format(Resources.ContractText.Msg_GueltigVonEingangZeitRegel, ezr.GueltigVon, eingang.Token)));
                }

                // Validate GueltigBis
                if (!string.IsNullOrWhiteSpace(ezr.GueltigBis) && !IsValidGueltigFormat(ezr.GueltigBis))
                {
                    allMsg.Add(GetValidationMsg(0, EnumValidationMessageLevel.Error, string.Format(Resources.ContractText.Msg_GueltigBisEingangZeitRegel, ezr.GueltigBis, eingang.Token)));
                }

                // ValidateVonBisGueltigFormat
                if (!IsValidVonBisGueltigFormat(ezr.GueltigVon, ezr.GueltigBis))
                {
                    allMsg.Add(GetValidationMsg(0, EnumValidationMessageLevel.Warning, string.Format(Resources.ContractText.Msg_GueltigVonGroesserGueltigBisEingangZeitRegel, ezr.GueltigVon, ezr.GueltigBis, eingang.Token)));
                }

                // Validate EnumWochentage
                if (ezr.Wochentage != null && !EnumWochentage.All.HasFlag(ezr.Wochentage))
                {
                    // HasFlag on All is true when every bit of the value is also set in All. A
                    // value of 0 passes, and any bit outside All fails.
                    allMsg.Add(GetValidationMsg(0, EnumValidationMessageLevel.Error, string.Format(Resources.ContractText.Msg_EnumWochentageEingangZeitRegel, ezr.Wochentage.ToString(), eingang.Token)));
                }

                // Validate EnumSondertage
                if (ezr.Sondertage != null && !EnumSondertage.All.HasFlag(ezr.Sondertage))
                {
                    allMsg.Add(GetValidationMsg(0, EnumValidationMessageLevel.Error, string.Format(Resources.ContractText.Msg_EnumSondertageEingangZeitRegel, ezr.Sondertage.ToString(), eingang.Token)));
                }
            }
            return allMsg;
        }
        /// <summary>
        /// Besides the per-person checks, it tracks identification media keys across all persons in
        /// seenIdentMediumKeys. The key is the medium Key plus "@" plus Region, and it maps to the
        /// first owner's Token. Duplicate person Tokens within a Region are Errors; null or
        /// repeated media keys are only Warnings.
        /// </summary>
        private static List<ValidationMessage> ValidatePersonen(List<Person> personen, List<Eingang> eingaenge)
        {
            List<ValidationMessage> allMsg = new List<ValidationMessage>();
            Dictionary<string, string> seenIdentMediumKeys = new Dictionary<string, string>();
            foreach (var person in personen)
            {
                // Token muss eindeutig sein
                if (personen.FindAll(e => e.Token == person.Token && e.Region == person.Region).Count() > 1)
                {
                    allMsg.Add(GetValidationMsg(0, EnumValidationMessageLevel.Error, string.Format(Resources.ContractText.Msg_PersonIdNotUnique, person.Token)));
                }

                // Validate GueltigVon
                if (!string.IsNullOrWhiteSpace(person.GueltigVon) && !IsValidGueltigFormat(person.GueltigVon))
                {
                    allMsg.Add(GetValidationMsg(0, EnumValidationMessageLevel.Error, string.Format(Resources.ContractText.Msg_GueltigVonPerson, person.GueltigVon, person.Token)));
                }

                // Validate GueltigBis
                if (!string.IsNullOrWhiteSpace(person.GueltigBis) && !IsValidGueltigFormat(person.GueltigBis))
                {
                    allMsg.Add(GetValidationMsg(0, EnumValidationMessageLevel.Error, string.Format(Resources.ContractText.Msg_GueltigBisPerson, person.GueltigBis, person.Token)));
                }

                // ValidateVonBisGueltigFormat
                if (!IsValidVonBisGueltigFormat(person.GueltigVon, person.GueltigBis))
                {
                    allMsg.Add(GetValidationMsg(0, EnumValidationMessageLevel.Warning, string.Format(Resources.ContractText.Msg_GueltigVonGroesserGueltigBisEingangZeitRegel, person.GueltigVon, person.GueltigBis, person.Token)));
                }

                // Validate IdentMedien: Null
                foreach (IdentMedium im in person.IdentMedien)
                {
                    // The first occurrence wins. Person P1 with key "K" and Region null stores
                    // "K@" mapped to P1; a later P2 with the same key and Region gets a warning
                    // naming P2, P1 and K, while the same key in another Region is accepted.
                    if (im.Key == null)
                    {
                        allMsg.Add(GetValidationMsg(0, EnumValidationMessageLevel.Warning, string.Format(Resources.ContractText.Msg_IdentMediumKeyNull, person.Token)));
                    }
                    else if (seenIdentMediumKeys.ContainsKey(im.Key + "@" + person.Region))
                    {
                        // Validate IdentMedium Key: Unique PerRegion
                        allMsg.Add(GetValidationMsg(0, EnumValidationMessageLevel.Warning, string.Format(Resources.ContractText.Msg_IdentMediumKeyNotUnique, person.Token, seenIdentMediumKeys[im.Key + "@" + person.Region], im.Key)));
                    }
                    else
                    {
                        // Speicher ID fuer Einzigartigkeitstest
                        seenIdentMediumKeys.Add(im.Key + "@" + person.Region, person.Token);
                    }
                }

                // ValidateIdentMedium
                allMsg.AddRange(ValidateIdentMedien(person.IdentMedien, person));

                // ValidatePersonenZeitRegeln
                allMsg.AddRange(ValidatePersonZeitRegeln(person.PersonenZeitRegeln, person));

                // Validate Berechtigungsgueltigkeit
                allMsg.AddRange(ValidatePersonBerechtigungsgueltigkeit(person.Berechtigungsgueltigkeit, person));
            }
            return allMsg;
        }
        /// <summary>
        /// Checks only Typ: a null Typ passes, and a number without an enum name is an Error.
        /// </summary>
        private static List<ValidationMessage> ValidateIdentMedien(List<IdentMedium> identMedien, Person person)
        {
            List<ValidationMessage> allMsg = new List<ValidationMessage>();
            foreach (var im in person.IdentMedien)
            {
                // Validate EnumIdentMediumTyp
                if (im.Typ != null && !Enum.IsDefined(typeof(EnumIdentMediumTyp), im.Typ))
                {
                    allMsg.Add(GetValidationMsg(0, EnumValidationMessageLevel.Error, string.Format(Resources.ContractText.Msg_EnumIdentMediumTyp, im.Typ.ToString(), person.Token)));
                }
            }
            return allMsg;
        }
        /// <summary>
        /// Mirrors ValidateEingangZeitRegeln for person rules, and additionally requires TypToken
        /// to be null or a defined EnumTypToken value. Order problems are Warnings; format problems
        /// are Errors.
        /// </summary>
        private static List<ValidationMessage> ValidatePersonZeitRegeln(List<PersonZeitRegel> personZeitRegeln, Person person)
        {
            List<ValidationMessage> allMsg = new List<ValidationMessage>();
            foreach (var pzr in personZeitRegeln)
            {
                // Validate EnumTypToken
                if (pzr.TypToken != null && !Enum.IsDefined(typeof(EnumTypToken), pzr.TypToken))
                {
                    allMsg.Add(GetValidationMsg(0, EnumValidationMessageLevel.Error, string.Format(Resources.ContractText.Msg_EnumTypGlobalIdPersonZeitRegel, pzr.TypToken.ToString(), person.Token)));
                }

                // Validate ZeitVon
                if (!string.IsNullOrWhiteSpace(pzr.ZeitVon) && !IsValidZeitFormat(pzr.ZeitVon))
                {
                    allMsg.Add(GetValidationMsg(0, EnumValidationMessageLevel.Error, string.Format(Resources.ContractText.Msg_ZeitVonPersonZeitRegel, pzr.ZeitVon, person.Token)));
                }

                // Validate ZeitBis
                if (!string.IsNullOrWhiteSpace(pzr.ZeitBis) && !IsValidZeitFormat(pzr.ZeitBis))
                {
                    allMsg.Add(GetValidationMsg(0, EnumValidationMessageLevel.Error, string.Format(Resources.ContractText.Msg_ZeitBisPersonZeitRegel, pzr.ZeitBis, person.Token)));
                }

                // ValidateVonBisZeitFormat
                if (!IsValidVonBisZeitFormat(pzr.ZeitVon, pzr.ZeitBis))
                {
                    allMsg.Add(GetValidationMsg(0, EnumValidationMessageLevel.Warning, string.Format(Resources.ContractText.Msg_ZeitVonGroesserZeitBisPersonZeitRegel, pzr.ZeitVon, pzr.ZeitBis, person.Token)));
                }

                // Validate GueltigVon
                if (!string.IsNullOrWhiteSpace(pzr.GueltigVon) && !IsValidGueltigFormat(pzr.GueltigVon))
                {
                    allMsg.Add(GetValidationMsg(0, EnumValidationMessageLevel.Error, string.Format(Resources.ContractText.Msg_GueltigVonPersonZeitRegel, pzr.GueltigVon, person.Token)));
                }

                // Validate GueltigBis
                if (!string.IsNullOrWhiteSpace(pzr.GueltigBis) && !IsValidGueltigFormat(pzr.GueltigBis))
                {
                    allMsg.Add(GetValidationMsg(0, EnumValidationMessageLevel.Error, string.Format(Resources.ContractText.Msg_GueltigBisPersonZeitRegel, pzr.GueltigBis, person.Token)));
                }

                // ValidateVonBisGueltigFormat
                if (!IsValidVonBisGueltigFormat(pzr.GueltigVon, pzr.GueltigBis))
                {
                    allMsg.Add(GetValidationMsg(0, EnumValidationMessageLevel.Warning, string.Format(Resources.ContractText.Msg_GueltigVonGroesserGueltigBisPersonZeitRegel, pzr.GueltigVon, pzr.GueltigBis, person.Token)));
                }

                // Validate EnumWochentage
                if (pzr.Wochentage != null && !EnumWochentage.All.HasFlag(pzr.Wochentage))
                {
                    allMsg.Add(GetValidationMsg(0, EnumValidationMessageLevel.Error, string.Format(Resources.ContractText.Msg_EnumWochentageEingangZeitRegel, pzr.Wochentage.ToString(), person.Token)));
                }

                // Validate EnumSondertage
                if (pzr.Sondertage != null && !EnumSondertage.All.HasFlag(pzr.Sondertage))
                {
                    allMsg.Add(GetValidationMsg(0, EnumValidationMessageLevel.Error, string.Format(Resources.ContractText.Msg_EnumSondertageEingangZeitRegel, pzr.Sondertage.ToString(), person.Token)));
                }
            }
            return allMsg;
        }
        /// <summary>
        /// A null value yields no messages. Only DauerTyp is checked here, because the reader has
        /// already parsed Dauer into a TimeSpan.
        /// </summary>
        private static List<ValidationMessage> ValidatePersonBerechtigungsgueltigkeit(Berechtigungsgueltigkeit berechtigungsgueltigkeit, Person person)
        {
            List<ValidationMessage> allMsg = new List<ValidationMessage>();
            if (berechtigungsgueltigkeit == null)
            {
                return allMsg;
            }

            if (berechtigungsgueltigkeit.DauerTyp != null && !Enum.IsDefined(typeof(EnumBerechtigungsgueltigkeitDauerTyp), berechtigungsgueltigkeit.DauerTyp))
            {
                allMsg.Add(GetValidationMsg(0, EnumValidationMessageLevel.Error, string.Format(Resources.ContractText.Msg_BerechtigungsgueltigkeitDauerTypPersonBerechtigungsgueltigkeit, berechtigungsgueltigkeit.DauerTyp.ToString(), person.Token)));
            }

            return allMsg;
        }
        /// <summary>
        /// Datum must be unique within a Region and must pass IsValidGueltigFormat, which rejects
        /// blank values. SondertagesTyp must be a defined enum value, so combined flags fail unless
        /// the enum declares them.
        /// </summary>
        private static List<ValidationMessage> ValidateKalender(List<Sondertag> kalender)
        {
            List<ValidationMessage> allMsg = new List<ValidationMessage>();
            foreach (Sondertag sondertag in kalender)
            {
                // Sondertage - Eindeutiger Tag
                if (kalender.FindAll(k => string.Compare(k.Datum, sondertag.Datum) == 0 && k.Region == sondertag.Region).Count() > 1)
                {
                    allMsg.Add(GetValidationMsg(0, EnumValidationMessageLevel.Error, string.Format(Resources.ContractText.Msg_SondertagDatumNotUnique, sondertag.Datum)));
                }

                // Validate Datum
                if (!IsValidGueltigFormat(sondertag.Datum))
                {
                    allMsg.Add(GetValidationMsg(0, EnumValidationMessageLevel.Error, string.Format(Resources.ContractText.Msg_DatumSondertagKalender, sondertag.Datum)));
                }

                // Validate EnumSondertage
                if (!Enum.IsDefined(typeof(EnumSondertage), sondertag.SondertagesTyp))
                {
                    allMsg.Add(GetValidationMsg(0, EnumValidationMessageLevel.Error, string.Format(Resources.ContractText.Msg_EnumSondertagKalender, sondertag.SondertagesTyp.ToString(), sondertag.Datum)));
                }
            }
            return allMsg;
        }
        /// <summary>
        /// Uses the same uniqueness pattern as ValidateEingaenge, with DordalixId limited to 0..255
        /// for groups.
        /// </summary>
        private static List<ValidationMessage> ValidateEingangGruppen(List<EingangGruppe> eingangGruppen)
        {
            List<ValidationMessage> allMsg = new List<ValidationMessage>();
            foreach (EingangGruppe eingangGruppe in eingangGruppen)
            {
                // Token muss eindeutig sein
                if (eingangGruppen.FindAll(eg => eg.Token == eingangGruppe.Token && eg.Region == eingangGruppe.Region).Count() > 1)
                {
                    allMsg.Add(GetValidationMsg(0, EnumValidationMessageLevel.Error, string.Format(Resources.ContractText.Msg_EingangGruppeIdNotUnique, eingangGruppe.Token)));
                }

                if (eingangGruppe.DordalixId != null)
                {
                    // DordalixId muss eindeutig sein
                    if (eingangGruppen.FindAll(e => e.DordalixId == eingangGruppe.DordalixId && e.Region == eingangGruppe.Region).Count() > 1)
                    {
                        allMsg.Add(GetValidationMsg(0, EnumValidationMessageLevel.Error, string.Format(Resources.ContractText.Msg_EingangGruppeDordalixIdNotUnique, eingangGruppe.DordalixId.Value, eingangGruppe.Token)));
                    }

                    // Range 0..255
                    if (eingangGruppe.DordalixId.Value > 255 || eingangGruppe.DordalixId.Value < 0)
                    {
                        allMsg.Add(GetValidationMsg(0, EnumValidationMessageLevel.Error, string.Format(Resources.ContractText.Msg_EingangGruppeDordalixIdNotInRange, eingangGruppe.DordalixId.Value, eingangGruppe.Token)));
                    }
                }
            }
            return allMsg;
        }
        /// <summary>
        /// TryParseExact with "HH" accepts only hours 00 to 23, so the end of day "24:00" is
        /// accepted explicitly. It is also the default ZeitBis used by IsValidVonBisZeitFormat and
        /// GetZeitAttribute.
        /// </summary>
        private static bool IsValidZeitFormat(string zeit)
        {
            if (zeit == "24:00")
            {
                return true;
            }
            DateTime result;
            return DateTime.TryParseExact(zeit, "HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out result);
        }
        /// <summary>
        /// Picks the pattern by length. Up to 10 characters is a plain date, yyyy-MM-dd; 17 is a
        /// date, a space and an offset such as +01:00; 26 is a date-time, a space and an offset.
        /// Any other length must be exactly yyyy-MM-ddTHH:mm:ss, which is 19 characters. Blank
        /// input is invalid, which matters for Sondertag.Datum; the optional Gueltig fields skip
        /// this check when blank.
        /// </summary>
        private static bool IsValidGueltigFormat(string gueltig)
        {
            if (string.IsNullOrWhiteSpace(gueltig))
            {
                return false;
            }
            DateTime result;
            if (gueltig.Length <= "yyyy-MM-dd".Length)
            {
                return DateTime.TryParseExact(gueltig, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out result);
            }
            if (gueltig.Length == 17)
            {
                return DateTime.TryParseExact(gueltig, "yyyy-MM-dd zzz", CultureInfo.InvariantCulture, DateTimeStyles.None, out result);
            }
            if (gueltig.Length == 26)
            {
                return DateTime.TryParseExact(gueltig, "yyyy-MM-ddTHH:mm:ss zzz", CultureInfo.InvariantCulture, DateTimeStyles.None, out result);
            }
            return DateTime.TryParseExact(gueltig, "yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out result);
        }
        /// <summary>
        /// Fills a missing start with "00:00" and a missing end with "24:00", then compares the
        /// strings. With the fixed HH:mm width, string order equals time order: "09:00" against
        /// "17:30" gives a value of at most 0, so the range is valid. Only null is filled, so an
        /// empty string sorts first.
        /// </summary>
        private static bool IsValidVonBisZeitFormat(string von, string bis)
        {
            // Wenn beide 'null', Check korrekt
            if (von == null && bis == null)
            {
                return true;
            }
            if (von == null)
            {
                von = "00:00";
            }
            if (bis == null)
            {
                bis = "24:00";
            }
            return string.Compare(von, bis) <= 0;
        }
        /// <summary>
        /// Uses the same approach with date sentinels. Values in different formats are compared as
        /// text, so a plain date sorts before a date-time of the same day because it is that
        /// value's prefix.
        /// </summary>
        private static bool IsValidVonBisGueltigFormat(string von, string bis)
        {
            // Wenn beide 'null', Check korrekt
            if (von == null && bis == null)
            {
                return true;
            }
            if (von == null)
            {
                von = "0001-01-01T00:00:00";
            }
            if (bis == null)
            {
                bis = "9999-12-31T23:59:59.999";
            }
            return string.Compare(von, bis) <= 0;
        }
        private static ValidationMessage GetValidationMsg(int code, EnumValidationMessageLevel level, string msg)
        {
            return new ValidationMessage() { Code = code, Level = level, Message = msg };
        }
        /// <summary>
        /// Reads Version first, because GetXAvailableRegions and the entrance and person readers
        /// take attribute names and features from it. If the root is not named Berechtigungsprofil,
        /// the element is null and the collection readers throw, which Load reports as an error.
        /// </summary>
        private static Berechtigungsprofil GetBerechtigungsprofilFromXBerechtigungsprofil(XDocument xDocument)
        {
            XElement xBerechtigungsprofil = xDocument.Element("Berechtigungsprofil");
            try
            {
                Berechtigungsprofil profil = new Berechtigungsprofil();
                string version = GetXDocumentsVersion(xDocument);
                profil.Version = version;
                // The region list on the profile is replaced by a new list; the collections below
                // are appended to with AddRange.
                profil.AvailableRegions = GetXAvailableRegions(xDocument, version);
                profil.Eingaenge.AddRange(GetEingaengeFromXEingaenge(xBerechtigungsprofil, version));
                profil.Personen.AddRange(GetPersonenFromXPersonen(xBerechtigungsprofil, version));
                profil.Kalender.AddRange(GetKalenderFromXKalender(xBerechtigungsprofil));
                profil.EingangGruppen.AddRange(GetEingangGruppenFromXEingangGruppen(xBerechtigungsprofil));
                profil.Name = GetXNameAttribute(xDocument);
                profil.Standort = GetXStandortAttribute(xDocument);
                profil.ServerZeitzone = GetXServerZeitzoneAttribute(xDocument);
                return profil;
            }
            finally
            {
                xBerechtigungsprofil = null;
            }
        }
        /// <summary>
        /// Reads every Eingang child of Eingaenge. An entrance missing its token attribute or
        /// GlobalName is logged and skipped rather than reported. The token attribute is Token from
        /// 3.0 and GlobalId before, so in a version 2.0 document only GlobalId is looked for.
        /// </summary>
        private static List<Eingang> GetEingaengeFromXEingaenge(XElement xBerechtigungsprofil, string version)
        {
            List<Eingang> eingaenge = new List<Eingang>();

            // The XPath ./Eingaenge/Eingang matches the Eingang children of any Eingaenge child,
            // in document order.
            foreach (XElement xEingang in xBerechtigungsprofil.XPathSelectElements(@"./Eingaenge/Eingang"))
            {
                // IdField "Token" ab Version 3.0, davor "GlobalId"
                string eingangTokenAttributeName = GetEingangTokenAttributeName(version);

                // ok Attribute validations
                if (xEingang.Attribute(eingangTokenAttributeName) == null || xEingang.Attribute("GlobalName") == null)
                {
                    _logger.WarnFormat("Eingang.Attribute '{0}' or 'GlobalName' is null. Ignoriere Eingang", eingangTokenAttributeName);
                    continue;
                }

                // mandatory Attribute
                Eingang eingang = new Eingang()
                {
                    Token = xEingang.Attribute(eingangTokenAttributeName).Value.ToString(),
                    GlobalName = xEingang.Attribute("GlobalName").Value.ToString()
                };

                // optional DordalixId
                XAttribute xDordalixId = xEingang.Attribute("DordalixId");
                eingang.DordalixId = null;
                if (xDordalixId != null)
                {
                    int dordalixId;
                    // A non-integer DordalixId aborts the whole load with a resource message; the
                    // range is checked later by ValidateEingaenge.
                    if (!int.TryParse(xDordalixId.Value.ToString(), out dordalixId))
                    {
                        throw new Exception(string.Format(Resources.ContractText.Msg_DordalixIdEingang, xDordalixId.Value));
                    }
                    eingang.DordalixId = dordalixId;
                }

                // optional Region
                XAttribute xRegion = xEingang.Attribute("Region");
                eingang.Region = null;
                if (xRegion != null)
                {
                    eingang.Region = xRegion.Value.ToString();
                }

                // optional EingangZeitRegeln
                eingang.EingangZeitRegeln.AddRange(GetEingangZeitRegelnFromXEingang(xEingang));

                eingaenge.Add(eingang);
            }
            return eingaenge;
        }
        /// <summary>
        /// Betriebsmodus is mandatory: if the attribute is missing, .Value throws and the load
        /// fails. Enum.TryParse accepts names and any integer text, so undefined numbers pass here
        /// and are caught by ValidateEingangZeitRegeln. The local xWochentag is reused for every
        /// later attribute, not only Wochentage.
        /// </summary>
        private static List<EingangZeitRegel> GetEingangZeitRegelnFromXEingang(XElement xEingang)
        {
            List<EingangZeitRegel> eingangZeitRegeln = new List<EingangZeitRegel>();

            foreach (XElement xEingangZeitRegel in xEingang.Elements("EingangZeitRegeln").Elements("EingangZeitRegel"))
            {
                // mandatory Attribute
                EnumBetriebsmodus enumBetriebsmodus;
                if (!Enum.TryParse(xEingangZeitRegel.Attribute("Betriebsmodus").Value.ToString(), out enumBetriebsmodus))
                {
                    throw new Exception(string.Format(Resources.ContractText.Msg_EnumBetriebsmodusEingangzeitRegel, xEingangZeitRegel.Attribute("Betriebsmodus")?.Value));
                }
                EingangZeitRegel eingangZeitRegel = new EingangZeitRegel() { Betriebsmodus = enumBetriebsmodus };

                // optional Wochentage
                XAttribute xWochentag = xEingangZeitRegel.Attribute("Wochentage");
                // An absent flag set stays null rather than All; the writer omits All, so a rule
                // saved with All reads back as null.
                eingangZeitRegel.Wochentage = null;
                if (xWochentag != null)
                {
                    EnumWochentage enumWochentage;
                    if (!Enum.TryParse(xWochentag.Value.ToString(), out enumWochentage))
                    {
                        throw new Exception(string.Format(Resources.ContractText.Msg_EnumWochentageEingangzeitRegel2, xWochentag.Value));
                    }

                    eingangZeitRegel.Wochentage = enumWochentage;
                }

                // optional Sondertage
                xWochentag = null;
                xWochentag = xEingangZeitRegel.Attribute("Sondertage");
                eingangZeitRegel.Sondertage = null;
                if (xWochentag != null)
                {
                    EnumSondertage enumSondertage;
                    if (!Enum.TryParse(xWochentag.Value.ToString(), out enumSondertage))
                    {
                        throw new Exception(string.Format(Resources.ContractText.Msg_EnumSondertageEingangzeitRegel2, xWochentag.Value));
                    }

                    eingangZeitRegel.Sondertage = enumSondertage;
                }

                // optional GueltigVon
                xWochentag = null;
                xWochentag = xEingangZeitRegel.Attribute("GueltigVon");
                // Dates and times are kept as raw strings; only ValidateProfil checks their
                // format.
                eingangZeitRegel.GueltigVon = xWochentag?.Value.ToString();

                // optional GueltigBis
                xWochentag = null;
                xWochentag = xEingangZeitRegel.Attribute("GueltigBis");
                eingangZeitRegel.GueltigBis = xWochentag?.Value.ToString();

                // optional ZeitVon
                xWochentag = null;
                xWochentag = xEingangZeitRegel.Attribute("ZeitVon");
                eingangZeitRegel.ZeitVon = xWochentag?.Value.ToString();

                // optional ZeitBis
                xWochentag = null;
                xWochentag = xEingangZeitRegel.Attribute("ZeitBis");
                eingangZeitRegel.ZeitBis = xWochentag?.Value.ToString();

                // optional RegelPrio
                xWochentag = null;
                xWochentag = xEingangZeitRegel.Attribute("RegelPrio");
                // An absent RegelPrio stays null. The writer omits the default priority for the
                // rule's Betriebsmodus, so such a value also reads back as null.
                eingangZeitRegel.RegelPrio = null;
                if (xWochentag != null)
                {
                    int regelPrio;
                    if (!int.TryParse(xWochentag.Value.ToString(), out regelPrio))
                    {
                        throw new Exception(string.Format(Resources.ContractText.Msg_RegelPrioEingangzeitRegel, xWochentag.Value));
                    }

                    eingangZeitRegel.RegelPrio = regelPrio;
                }
                eingangZeitRegeln.Add(eingangZeitRegel);
            }
            return eingangZeitRegeln;
        }
        /// <summary>
        /// The token attribute name is chosen once per document. Persons without that attribute are
        /// logged with their Name attribute and skipped. Each remaining person's rules, media and
        /// Berechtigungsgueltigkeit are read from its child elements.
        /// </summary>
        private static List<Person> GetPersonenFromXPersonen(XElement xBerechtigungsprofil, string version)
        {
            List<Person> personen = new List<Person>();

            // Turned into an array because the loop below indexes it.
            var xPersonen = xBerechtigungsprofil.XPathSelectElements(@"./Personen/Person").ToArray();
            // IdField "Token" ab Version 3.0, davor "GlobalId"
            string personTokenAttributeName = GetPersonTokenAttributeName(version);

            for (int i = 0; i < xPersonen.Count(); i++)
            {
                // ok Attribute validations
                if (xPersonen[i].Attribute(personTokenAttributeName) == null)
                {
                    // An XAttribute prints as name="value", and a missing Name attribute prints as
                    // nothing.
                    _logger.WarnFormat("Person.Attribute '{0}' is null. Ignoriere Person {1}", personTokenAttributeName, xPersonen[i].Attribute("Name"));
                    continue;
                }

                // mandatory Attribute
                Person person = new Person() { Token = xPersonen[i].Attribute(personTokenAttributeName).Value.ToString() };

                // optional GueltigVon
                XAttribute xAttribute = xPersonen[i].Attribute("GueltigVon");
                person.GueltigVon = xAttribute?.Value.ToString();

                // optional GueltigBis
                xAttribute = xPersonen[i].Attribute("GueltigBis");
                person.GueltigBis = xAttribute?.Value.ToString();

                // optional Name
                xAttribute = xPersonen[i].Attribute("Name");
                person.Name = xAttribute?.Value.ToString();

                // optional Region
                xAttribute = xPersonen[i].Attribute("Region");
                person.Region = null;
                if (xAttribute != null)
                {
                    person.Region = xAttribute.Value.ToString();
                }

                // mandatory Elements: PersonZeitRegeln
                person.PersonenZeitRegeln.AddRange(GetPersonZeitRegelnFromXPerson(xPersonen[i], version));

                // optional Elements: IdentMedien.IdentMedium
                person.IdentMedien.AddRange(GetIdentMedienFromXPerson(xPersonen[i]));

                // optional Element: Berechtigungsgueltigkeit
                person.Berechtigungsgueltigkeit = GetBerechtigungsgueltigkeitFromXPerson(xPersonen[i]);

                personen.Add(person);
            }
            return personen;
        }
        /// <summary>
        /// retruns PersonZeitRegeln from given Person
        /// </summary>
        /// <param name="xPerson"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        private static List<PersonZeitRegel> GetPersonZeitRegelnFromXPerson(XElement xPerson, string version)
        {
            // The reference attribute is RefToken from 3.0 and RefGlobalIdEingang before, and it
            // is optional. IstVerbot and TypToken are not assigned when their attributes are
            // absent.
            List<PersonZeitRegel> personenZeitRegelns = new List<PersonZeitRegel>();
            IEnumerable<XElement> xPersonZeitRegelns = xPerson.Elements("PersonZeitRegeln").Elements("PersonZeitRegel");
            string personZeitRegelRefTokenAttributeName = GetPersonZeitRegelRefTokenAttributeName(version);

            foreach (XElement xPersonZeitRegel in xPersonZeitRegelns)
            {
                PersonZeitRegel personenZeitRegel = new PersonZeitRegel();

                // optional Attribut (no check
                XAttribute xAttribute = xPersonZeitRegel.Attribute(personZeitRegelRefTokenAttributeName);
                personenZeitRegel.RefToken = xAttribute?.Value.ToString();

                // optional TypToken
                xAttribute = xPersonZeitRegel.Attribute("TypToken");
                if (xAttribute != null)
                {
                    EnumTypToken enumTypGlobalID;
                    if (!Enum.TryParse(xAttribute.Value.ToString(), out enumTypGlobalID))
                    {
                        throw new Exception(string.Format(Resources.ContractText.Msg_EnumTypTokenPersonzeitRegel, xAttribute.Value));
                    }
                    personenZeitRegel.TypToken = enumTypGlobalID;
                }

                // optional Wochentage
                xAttribute = null;
                xAttribute = xPersonZeitRegel.Attribute("Wochentage");
                personenZeitRegel.Wochentage = null;
                if (xAttribute != null)
                {
                    EnumWochentage enumWochentage;
                    if (!Enum.TryParse(xAttribute.Value.ToString(), out enumWochentage))
                    {
                        throw new Exception(string.Format(Resources.ContractText.Msg_EnumWochentagePersonzeitRegel2, xAttribute.Value));
                    }

                    personenZeitRegel.Wochentage = enumWochentage;
                }

                // optional Sondertage
                xAttribute = null;
                xAttribute = xPersonZeitRegel.Attribute("Sondertage");
                personenZeitRegel.Sondertage = null;
                if (xAttribute != null)
                {
                    EnumSondertage enumSondertage;
                    if (!Enum.TryParse(xAttribute.Value.ToString(), out enumSondertage))
                    {
                        throw new Exception(string.Format(Resources.ContractText.Msg_EnumSondertagePersonzeitRegel2, xAttribute.Value));
                    }

                    personenZeitRegel.Sondertage = enumSondertage;
                }

                // optional GueltigVon
                xAttribute = null;
                xAttribute = xPersonZeitRegel.Attribute("GueltigVon");
                personenZeitRegel.GueltigVon = xAttribute?.Value.ToString();

                // optional GueltigBis
                xAttribute = null;
                xAttribute = xPersonZeitRegel.Attribute("GueltigBis");
                personenZeitRegel.GueltigBis = xAttribute?.Value.ToString();

                // optional ZeitVon
                xAttribute = null;
                xAttribute = xPersonZeitRegel.Attribute("ZeitVon");
                personenZeitRegel.ZeitVon = xAttribute?.Value.ToString();

                // optional ZeitBis
                xAttribute = null;
                xAttribute = xPersonZeitRegel.Attribute("ZeitBis");
                personenZeitRegel.ZeitBis = xAttribute?.Value.ToString();

                // optional IstVerbot
                xAttribute = null;
                xAttribute = xPersonZeitRegel.Attribute("IstVerbot");
                if (xAttribute != null)
                {
                    int istVerbot;
                    if (!int.TryParse(xAttribute.Value.ToString(), out istVerbot))
                    {
                        throw new Exception(string.Format(Resources.ContractText.Msg_IstVerbotPersonzeitRegel, xAttribute.Value));
                    }
                    // Values other than 0 or 1 abort the load; 1 maps to true.
                    if (istVerbot < 0 || istVerbot > 1)
                    {
                        throw new Exception(string.Format(Resources.ContractText.Msg_IstVerbotPersonzeitRegel, istVerbot));
                    }

                    personenZeitRegel.IstVerbot = istVerbot == 1;
                }

                // optional RegelPrio
                xAttribute = null;
                xAttribute = xPersonZeitRegel.Attribute("RegelPrio");
                personenZeitRegel.RegelPrio = null;
                if (xAttribute != null)
                {
                    int regelPrio;
                    if (!int.TryParse(xAttribute.Value.ToString(), out regelPrio))
                    {
                        throw new Exception(string.Format(Resources.ContractText.Msg_RegelprioPersonzeitRegel, xAttribute.Value));
                    }

                    personenZeitRegel.RegelPrio = regelPrio;
                }
                personenZeitRegelns.Add(personenZeitRegel);
            }
            return personenZeitRegelns;
        }
        /// <summary>
        /// Media without a Key are logged with their Label and skipped.
        /// IgnoreZutrittsWiederholverzoegerung must be 0 or 1, and Typ is null when absent. The
        /// writer omits SOFTWARE, so SOFTWARE also reads back as null.
        /// </summary>
        private static List<IdentMedium> GetIdentMedienFromXPerson(XElement xPerson)
        {
            List<IdentMedium> identMedien = new List<IdentMedium>();

            foreach (XElement xIdentMedium in xPerson.Elements("IdentMedien").Elements("IdentMedium"))
            {
                // ok Attribute validations
                if (xIdentMedium.Attribute("Key") == null)
                {
                    _logger.WarnFormat("Identmedium.Attribute 'Key' is null. Ignoriere Identmedium '{0}'", xIdentMedium.Attribute("Label"));
                    continue;
                }

                // mandatory Attribute
                IdentMedium identMedium = new IdentMedium() { Key = xIdentMedium.Attribute("Key").Value.ToString() };

                // optional Label
                XAttribute xAttribute = xIdentMedium.Attribute("Label");
                identMedium.Label = xAttribute?.Value.ToString();

                // optional IgnoreZutrittsWiederholverzoegerung
                xAttribute = null;
                xAttribute = xIdentMedium.Attribute("IgnoreZutrittsWiederholverzoegerung");
                if (xAttribute != null)
                {
                    int ignoreZutrittsWiederholVerzoegerung;
                    if (!int.TryParse(xAttribute.Value.ToString(), out ignoreZutrittsWiederholVerzoegerung))
                    {
                        throw new Exception(string.Format(Resources.ContractText.Msg_IgnoreZutrittsWiederholverzoegerungIdentmedium, xAttribute.Value));
                    }
                    if (ignoreZutrittsWiederholVerzoegerung < 0 || ignoreZutrittsWiederholVerzoegerung > 1)
                    {
                        throw new Exception(string.Format(Resources.ContractText.Msg_IgnoreZutrittsWiederholverzoegerungIdentmedium, ignoreZutrittsWiederholVerzoegerung));
                    }

                    identMedium.IgnoreZutrittsWiederholverzoegerung = ignoreZutrittsWiederholVerzoegerung == 1;
                }

                // optional Typ
                xAttribute = null;
                xAttribute = xIdentMedium.Attribute("Typ");
                identMedium.Typ = null;
                if (xAttribute != null)
                {
                    EnumIdentMediumTyp enumIdentMediumTyp;
                    if (!Enum.TryParse(xAttribute.Value.ToString(), out enumIdentMediumTyp))
                    {
                        throw new Exception(string.Format(Resources.ContractText.Msg_EnumIdentMediumTypIdentmedium, xAttribute.Value));
                    }

                    identMedium.Typ = enumIdentMediumTyp;
                }

                identMedien.Add(identMedium);
            }
            return identMedien;
        }
        /// <summary>
        /// Returns null when the element is missing; otherwise both attributes are optional. Dauer
        /// uses the "G" TimeSpan format in Consts.TimeSpanFormatStringCulture, the same format and
        /// culture the writer uses, so values round-trip. The element is read for any version,
        /// though it is written only from 8.0.
        /// </summary>
        private static Berechtigungsgueltigkeit GetBerechtigungsgueltigkeitFromXPerson(XElement xPerson)
        {
            XElement xBerechtigungsgueltigkeit = xPerson.Element("Berechtigungsgueltigkeit");
            if (xBerechtigungsgueltigkeit == null)
            {
                return null;
            }
            Berechtigungsgueltigkeit berechtigungsgueltigkeit = new Berechtigungsgueltigkeit();

            // optional DauerTyp
            XAttribute xAttribute = xBerechtigungsgueltigkeit.Attribute("DauerTyp");
            if (xAttribute != null)
            {
                EnumBerechtigungsgueltigkeitDauerTyp enumBerechtigungsgueltigkeitDauerTyp;
                if (!Enum.TryParse(xAttribute.Value.ToString(), out enumBerechtigungsgueltigkeitDauerTyp))
                {
                    throw new Exception(string.Format(Resources.ContractText.Msg_EnumBerechtigungsgueltigkeitDauerTypPersonBerechtigungsgueltigkeit, xAttribute.Value));
                }

                berechtigungsgueltigkeit.DauerTyp = enumBerechtigungsgueltigkeitDauerTyp;
            }

            // optional Dauer
            xAttribute = xBerechtigungsgueltigkeit.Attribute("Dauer");
            if (xAttribute != null)
            {
                if (!TimeSpan.TryParseExact(xAttribute.Value, "G", Consts.TimeSpanFormatStringCulture, out TimeSpan dauer))
                {
                    throw new Exception(string.Format(Resources.ContractText.Msg_BerechtigungsgueltigkeitDauerInvalidValue, xAttribute.Value));
                }

                berechtigungsgueltigkeit.Dauer = dauer;
            }
            return berechtigungsgueltigkeit;
        }
        /// <summary>
        /// Reads Sondertag children of Kalender; SondertagTyp and Region are optional and are read
        /// for any version. An entry whose Datum is missing or empty is logged and skipped, so
        /// after a load ValidateKalender never sees an empty Datum.
        /// </summary>
        private static List<Sondertag> GetKalenderFromXKalender(XElement xBerechtigungsprofil)
        {
            List<Sondertag> sondertage = new List<Sondertag>();

            foreach (XElement xSondertag in xBerechtigungsprofil.XPathSelectElements(@"./Kalender/Sondertag"))
            {
                Sondertag sondertagBerProfil = new Sondertag();

                // optional SondertagesTyp
                XAttribute xAttribute = xSondertag.Attribute("SondertagTyp");
                if (xAttribute != null)
                {
                    EnumSondertage enumSondertage;
                    // Enum.TryParse accepts any integer, so undefined types pass here and are
                    // rejected later by ValidateKalender.
                    if (!Enum.TryParse(xAttribute.Value.ToString(), out enumSondertage))
                    {
                        throw new Exception(string.Format(Resources.ContractText.Msg_EnumSondertageKalender, xAttribute.Value));
                    }

                    sondertagBerProfil.SondertagesTyp = enumSondertage;
                }

                // optional Region
                xAttribute = null;
                xAttribute = xSondertag.Attribute("Region");
                sondertagBerProfil.Region = null;
                if (xAttribute != null)
                {
                    sondertagBerProfil.Region = xAttribute.Value.ToString();
                }

                // mandatory Datum
                xAttribute = null;
                xAttribute = xSondertag.Attribute("Datum");
                if (xAttribute != null)
                {
                    sondertagBerProfil.Datum = xAttribute.Value.ToString();
                }

                // ignore if no Datum
                if (string.IsNullOrEmpty(sondertagBerProfil.Datum))
                {
                    _logger.WarnFormat("Sondertag.Attribute 'Datum' is null or empty. Ignoriere Sondertag");
                    continue;
                }

                sondertage.Add(sondertagBerProfil);
            }
            return sondertage;
        }
        /// <summary>
        /// Elemente EingangGruppe (ab Version 3.0)
        /// </summary>
        /// <param name="xBerechtigungsprofil"></param>
        /// <returns></returns>
        private static List<EingangGruppe> GetEingangGruppenFromXEingangGruppen(XElement xBerechtigungsprofil)
        {
            // Reads groups for any version; a group missing Token or GlobalName is skipped with a
            // log warning. DordalixId uses Convert.ToInt32, which throws FormatException on
            // non-integer text, so the load fails with that exception's message. Each
            // RefTokenEingang child adds its text to RefEingangTokens, in document order.
            List<EingangGruppe> eingangGruppen = new List<EingangGruppe>();

            foreach (XElement xEingangGruppe in xBerechtigungsprofil.XPathSelectElements(@"./EingangGruppen/EingangGruppe"))
            {
                // ok Attribute validations
                if (xEingangGruppe.Attribute("Token") == null || xEingangGruppe.Attribute("GlobalName") == null)
                {
                    _logger.WarnFormat("Einganggruppe.Attribute 'Token' or 'GlobalName' is null. Ignoriere Einganggruppe");
                    continue;
                }

                // mandatory Attribute
                EingangGruppe eingangGruppe = new EingangGruppe()
                {
                    Token = xEingangGruppe.Attribute("Token").Value.ToString(),
                    GlobalName = xEingangGruppe.Attribute("GlobalName").Value.ToString()
                };

                // optional DordalixId
                XAttribute xAttribute = xEingangGruppe.Attribute("DordalixId");
                eingangGruppe.DordalixId = null;
                if (xAttribute != null)
                {
                    eingangGruppe.DordalixId = Convert.ToInt32(xAttribute.Value.ToString());
                }

                // optional Region
                xAttribute = null;
                xAttribute = xEingangGruppe.Attribute("Region");
                eingangGruppe.Region = null;
                if (xAttribute != null)
                {
                    eingangGruppe.Region = xAttribute.Value.ToString();
                }

                // RefTokenEingang uebernehmen
                foreach (XElement xRefToken in xEingangGruppe.Elements("RefTokenEingang").ToArray())
                {
                    // Value joins all text inside the element.
                    eingangGruppe.RefEingangTokens.Add(xRefToken.Value);
                }

                eingangGruppen.Add(eingangGruppe);
            }
            return eingangGruppen;
        }

        #region helperFunctions

        /// <summary>
        /// Blank references return null, so no attribute is written. Otherwise the name follows the
        /// version; for example, "2.0" writes RefGlobalIdEingang.
        /// </summary>
        private static XAttribute GetPersonZeitRegelRefTokenAttribute(string value, string version)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return null;
            }

            return new XAttribute(GetPersonZeitRegelRefTokenAttributeName(version), value);
        }
        private static XAttribute GetPersonZeitRegelTypRefTokenAttribute(XName name, EnumTypToken? value, string version)
        {
            // erst ab 3.0
            if (string.Compare("3.0", version) > 0)
            {
                // Versions before "3.0" never get TypToken. From 3.0 it is also omitted when null
                // or UNBENANNT, and otherwise written as its integer value.
                return null;
            }

            if (value == null || value == EnumTypToken.UNBENANNT)
            {
                return null;
            }
            return new XAttribute(name, (int)value.Value);
        }
        private static XAttribute GetLabelAttribute(XName name, string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return null;
            }
            return new XAttribute(name, value);
        }
        /// <summary>
        /// The default depends on the attribute name: GueltigVon drops the earliest sentinel,
        /// GueltigBis the latest, and any other name drops only blank values. The sentinels are the
        /// same ones IsValidVonBisGueltigFormat assumes for a missing value, so omitting them keeps
        /// the range checks unchanged.
        /// </summary>
        private static XAttribute GetGueltigAttribute(XName name, string value)
        {
            string defaultValue = "";
            if (name.ToString() == "GueltigVon")
            {
                defaultValue = "0001-01-01T00:00:00";
            }
            if (name.ToString() == "GueltigBis")
            {
                defaultValue = "9999-12-31T23:59:59.999";
            }
            if (string.IsNullOrWhiteSpace(value) || value == defaultValue)
            {
                return null;
            }
            return new XAttribute(name, value);
        }
        /// <summary>
        /// Like GetGueltigAttribute: ZeitVon "00:00" and ZeitBis "24:00" are dropped, because
        /// IsValidVonBisZeitFormat treats a missing value as exactly these.
        /// </summary>
        private static XAttribute GetZeitAttribute(XName name, string value)
        {
            string defaultValue = "";
            if (name.ToString() == "ZeitVon")
            {
                defaultValue = "00:00";
            }
            if (name.ToString() == "ZeitBis")
            {
                defaultValue = "24:00";
            }
            if (string.IsNullOrWhiteSpace(value) || value == defaultValue)
            {
                return null;
            }
            return new XAttribute(name, value);
        }
        /// <summary>
        /// A blank version is written as "8.0", and CreateXDocument passes this written value on to
        /// every child helper.
        /// </summary>
        private static XAttribute GetVersionAttribute(XName name, string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return new XAttribute(name, "8.0");
            }
            return new XAttribute(name, value);
        }
        /// <summary>
        /// Gibt XAttribut AvailableRegions, wenn ab Version 5.0
        /// <para/> attribute""<value>; -> ";" seperated!
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        private static XAttribute GetAvailableRegionsAttribute(XName name, List<string> value, string version)
        {
            // erst ab 5.0
            if (string.Compare("5.0", version) > 0)
            {
                // Below 5.0 nothing is written; for example, string.Compare("5.0", "4.0") is
                // positive.
                return null;
            }

            // A null or empty list gives no attribute. Otherwise the names are joined with ";", so
            // two regions "Nord" and "Sued" become "Nord;Sued", which GetXAvailableRegions splits
            // back.
            if (value == null || value.Count() == 0)
            {
                return null;
            }

            // dorm list to ';' seperated string
            return new XAttribute(name, string.Join(";", value));
        }
        /// <summary>
        /// Gibt XAttribut Standort, wenn ab Version 6.0
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        private static XAttribute GetStandortAttribute(XName name, string value, string version)
        {
            // erst ab 6.0
            if (string.Compare("6.0", version) > 0)
            {
                // Standort is written only from "6.0" on and only when not blank; "5.0" sorts
                // before "6.0" and returns null here.
                return null;
            }

            if (string.IsNullOrWhiteSpace(value))
            {
                return null;
            }
            return new XAttribute(name, value);
        }


        /// <summary>
        /// ServerZeitzone is written only from "7.0" on and only when not blank.
        /// </summary>
        private static XAttribute GetServerZeitzoneAttribute(XName name, string value, string version)
        {
            // erst ab 7.0
            if (string.Compare("7.0", version) > 0)
            {
                return null;
            }

            if (string.IsNullOrWhiteSpace(value))
            {
                return null;
            }
            return new XAttribute(name, value);
        }
        /// <summary>
        /// Gibt XAttribut DeviceName, wenn ab Version 6.0
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        private static XAttribute GetDeviceNameAttribute(XName name, string value, string version)
        {
            // erst ab 6.0
            if (string.Compare("6.0", version) > 0)
            {
                // Writes the profile's Name from "6.0" on and skips blank names.
                return null;
            }

            if (string.IsNullOrWhiteSpace(value))
            {
                return null;
            }
            return new XAttribute(name, value);
        }
        /// <summary>
        /// Treats All as the default: Wochentage equal to EnumWochentage.All or Sondertage equal to
        /// EnumSondertage.All are omitted, as is null, and any other name has default 0. Values are
        /// written as integers, so combined flags appear as one number.
        /// </summary>
        private static XAttribute GetEnumTageAttribute(XName name, int? value)
        {
            int defaultValue = 0;
            if (name.ToString() == "Wochentage")
            {
                defaultValue = (int)EnumWochentage.All;
            }
            if (name.ToString() == "Sondertage")
            {
                defaultValue = (int)EnumSondertage.All;
            }
            if (value == null || value == defaultValue)
            {
                return null;
            }
            return new XAttribute(name, value);
        }
        /// <summary>
        /// Gibt XAttribut DordalixId, wenn ab Version 3.0
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        private static XAttribute GetDordalixIdAttribute(XName name, int? value, string version)
        {
            // DordalixId is written only when it is set and the version sorts at or after "3.0";
            // for "2.0" it is dropped.
            if (value == null)
            {
                return null;
            }
            // erst ab 3.0
            if (string.Compare("3.0", version) <= 0)
            {
                return new XAttribute(name, value.Value);
            }
            return null;
        }
        /// <summary>
        /// Gibt Liste von XAttributes bezogen auf EingangGruppe:RefTokenEingangs
        /// </summary>
        /// <param name="name"></param>
        /// <param name="refEingangTokens"></param>
        /// <returns></returns>
        private static List<XElement> GetEingangGruppeRefTokenEingangXElementList(XName name, List<string> refEingangTokens)
        {
            // No tokens returns null, which XElement ignores. Otherwise there is one element per
            // token, sorted as strings, so the order of RefEingangTokens does not affect the
            // output.
            if (refEingangTokens.Count() <= 0)
            {
                return null;
            }

            // Normalisieren
            var eingangTokenNormalized = refEingangTokens.OrderBy(et => et);
            List<XElement> xElements = new List<XElement>();
            foreach (string eingangToken in eingangTokenNormalized)
            {
                xElements.Add(new XElement(name, eingangToken));
            }

            return xElements;
        }
        /// <summary>
        /// Aufgrund von Doppelbelegung bei version 1.0 und 1.1. Festlegung RegelprioParam Standard => 1000 und 10000
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <param name="betriebsModus"></param>
        /// <returns></returns>
        private static XAttribute GetRegelPrioEingangAttribute(XName name, int? value, EnumBetriebsmodus betriebsModus)
        {
            // The default priority depends on the mode: 1000 for OEFFNEN, 10000 for PERMANENT_AUF
            // and 0 otherwise. Example: an OEFFNEN rule with RegelPrio 1000 writes no attribute,
            // while 1001 is written.
            int defaultValue = 0;
            if (betriebsModus == EnumBetriebsmodus.OEFFNEN)
            {
                defaultValue = 1000;
            }
            if (betriebsModus == EnumBetriebsmodus.PERMANENT_AUF)
            {
                defaultValue = 10000;
            }
            if (value == null || value == defaultValue)
            {
                return null;
            }
            return new XAttribute(name, value);
        }

        /// <summary>
        /// Aufgrund von Doppelbelegung bei version 1.0 und 1.1. Festlegung RegelprioParam Standard => 10 und 100
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <param name="IstVerbot"></param>
        /// <returns></returns>
        private static XAttribute GetRegelPrioPersonAttribute(XName name, int? value, bool IstVerbot)
        {
            // The default is 100 for a prohibition and 10 otherwise: RegelPrio 100 is omitted for
            // a prohibition but written for a permission, and RegelPrio 10 the other way round.
            int defaultValue;
            if (IstVerbot)
            {
                defaultValue = 100;
            }
            else
            {
                defaultValue = 10;
            }
            if (value == null || value == defaultValue)
            {
                return null;
            }
            return new XAttribute(name, value);
        }
        /// <summary>
        /// Only true is written, as 1; false produces no attribute.
        /// </summary>
        private static XAttribute GetIstVerbotAttribute(XName name, bool value)
        {
            if (value)
            {
                return new XAttribute(name, 1);
            }
            return null;
        }
        /// <summary>
        /// Written as 1 only when the value is true and the version sorts at or after "2.0"; the
        /// reader accepts 0 or 1.
        /// </summary>
        private static XAttribute GetIgnoreZutrittsWiederholverzoegerungAttribute(XName name, bool value, string version)
        {
            if (value)
            {
                // erst ab 2.0
                if (string.Compare("2.0", version) <= 0)
                {
                    return new XAttribute(name, 1);
                }

                return null;
            }

            return null;
        }
        /// <summary>
        /// Quelle is omitted when blank or for versions that sort before "2.0".
        /// </summary>
        private static XAttribute GetQuelleAttribute(XName name, string value, string version)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return null;
            }
            // erst ab 2.0
            if (string.Compare("2.0", version) <= 0)
            {
                return new XAttribute(name, value);
            }
            return null;
        }

        /// <summary>
        /// The person's Name is written from "2.0" on and only when not blank.
        /// </summary>
        private static XAttribute GetNameAttribute(XName name, string value, string version)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return null;
            }
            // erst ab 2.0
            if (string.Compare("2.0", version) <= 0)
            {
                return new XAttribute(name, value);
            }
            return null;
        }
        /// <summary>
        /// SOFTWARE acts as the default Typ and is omitted, as is null.
        /// </summary>
        private static XAttribute GetIdentMediumTypAttribute(XName name, int? value)
        {
            if (value == null || (int)EnumIdentMediumTyp.SOFTWARE == value)
            {
                return null;
            }
            return new XAttribute(name, value);
        }
        /// <summary>
        /// Removes duplicate rules using the element type's equality; without an Equals override
        /// only repeated references are removed. Null passes through unchanged.
        /// </summary>
        private static IEnumerable<T> Optimize<T>(IEnumerable<T> values)
        {
            if (values == null)
            {
                return values;
            }
            else
            {
                return values.Distinct();
            }

        }
        /// <summary>
        /// "RefToken" ab Version 3.0, davor "RefGlobalIdEingang"
        /// </summary>
        /// <param name="version"></param>
        /// <returns></returns>
        private static string GetPersonZeitRegelRefTokenAttributeName(string version)
        {
            // Versions that sort at or after "3.0" use RefToken, older ones RefGlobalIdEingang.
            // The reader and the writer both call this, so a document is read with the names it
            // was written with.
            if (string.Compare("3.0", version) <= 0)
            {
                return "RefToken";
            }
            return "RefGlobalIdEingang";
        }
        /// <summary>
        /// "Token" ab Version 3.0, davor "GlobalId"
        /// </summary>
        /// <param name="value"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        private static XAttribute GetPersonTokenAttribute(string value, string version)
        {
            // The token is mandatory here, because the XAttribute constructor throws on a null
            // value.
            return new XAttribute(GetPersonTokenAttributeName(version), value);
        }
        /// <summary>
        /// "Token" ab Version 3.0, davor "GlobalId"
        /// </summary>
        /// <param name="version"></param>
        /// <returns></returns>
        private static string GetPersonTokenAttributeName(string version)
        {
            // For "2.0", string.Compare("3.0", "2.0") is positive, giving GlobalId; "3.0" and
            // later give Token.
            if (string.Compare("3.0", version) <= 0)
            {
                return "Token";
            }
            return "GlobalId";
        }
        /// <summary>
        /// "Token" ab Version 3.0, davor "GlobalId"
        /// </summary>
        /// <param name="value"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        private static XAttribute GetEingangTokenAttribute(string value, string version)
        {
            // As for persons, the entrance token is mandatory, because XAttribute rejects null.
            return new XAttribute(GetEingangTokenAttributeName(version), value);
        }
        /// <summary>
        /// Gibt XAttribut Region, wenn ab Version 5.0
        /// </summary>
        /// <param name="value"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        private static XAttribute GetRegionAttribute(string value, string version)
        {
            // Region is omitted when null or for versions before "5.0", so regions added by a
            // merge are kept only in version 5.0 or later, which AddUpBerechtigungsprofile
            // requires.
            if (value == null)
            {
                return null;
            }
            // erst ab 5.0
            if (string.Compare("5.0", version) <= 0)
            {
                return new XAttribute("Region", value);
            }
            return null;
        }

        /// <summary>
        /// "Token" ab Version 3.0, davor "GlobalId"
        /// </summary>
        /// <param name="version"></param>
        /// <returns></returns>
        private static string GetEingangTokenAttributeName(string version)
        {
            // Uses the same threshold as for persons; GetEingaengeFromXEingaenge calls this to
            // find the identifier when reading.
            if (string.Compare("3.0", version) <= 0)
            {
                return "Token";
            }
            return "GlobalId";
        }

        private static XAttribute GetBerechtigungsgueltigkeitDauerAttribute(XName name, TimeSpan? value)
        {
            if (value == null)
                return null;
            // Format as C#-TimeSpan.Tostring()
            string timeSpanString = ((TimeSpan)value).ToString("G", Consts.TimeSpanFormatStringCulture);
            // The "G" format always includes days and seven fractional digits: 90 minutes gives
            // 0:01:30:00, then the culture's decimal separator, then 0000000. The reader parses
            // with the same format and culture.
            return new XAttribute(name, timeSpanString);
        }
        private static XAttribute GetBerechtigungsgueltigkeitDauertypAttribute(XName name, int? value)
        {
            // Written as the enum's integer, which the reader's Enum.TryParse accepts back.
            if (value == null)
            {
                return null;
            }
            return new XAttribute(name, value);
        }
        #endregion
    }

}
