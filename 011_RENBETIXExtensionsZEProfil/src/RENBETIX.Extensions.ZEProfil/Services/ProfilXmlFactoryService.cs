/*
 * Turns a ZEProfilModel into an XDocument whose root ZEProfil element gets attributes and child
 * elements chosen by comparing the model's Version with fixed thresholds. It can also read the
 * root, its Version attribute and known child elements back out of such a document. Building runs
 * top-down: CreateXDocument calls CreateZEProfilElement, which calls one Create…Element method per
 * child, and those call further builders down to single attributes. Each builder passes on the
 * version it needs, so a part gated at version N appears only when the version compares greater
 * than or equal to N. Every attribute goes through CreateXAttribute, so a missing required value
 * stops the whole build with an exception. Most lists are sorted first, and some missing values
 * are written back into the model as defaults.
 */
using RENBETIX.Extensions.ZEProfil.Abstracts.Enums;
using RENBETIX.Extensions.ZEProfil.Abstracts.Models;
using RENBETIX.Extensions.ZEProfil.Extensions;
using RENBETIX.Extensions.ZEProfil.XmlSchemas;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace RENBETIX.Extensions.ZEProfil.Services
{
    /// <summary>
    /// ZEProfil XML-Factory.
    /// </summary>
    public static class ProfilXmlFactoryService
    {
        #region ToXDocument

        /// <summary>
        /// Createe des XDocument des ZEProfils.
        /// </summary>
        /// <param name="zeProfilModel"></param>
        /// <returns></returns>
        public static XDocument CreateXDocument(ZEProfilModel zeProfilModel)
        {
            // The null check repeats the one in CreateZEProfilElement, so the public entry point
            // fails before any document object is created. Version defaulting and all checks on
            // required values happen in the helper.
            if (zeProfilModel == null)
            {
                throw new ArgumentNullException(nameof(zeProfilModel));
            }

            // The declaration is version 1.0, UTF-8, standalone. LINQ to XML writes it when the
            // document is saved through Save or a writer, while XDocument.ToString() leaves it
            // out.
            var xDocument = new XDocument(new XDeclaration("1.0", "utf-8", "yes"));

            var xZeProfil = CreateZEProfilElement(zeProfilModel);
            if (xZeProfil != null)
            {
                xDocument.Add(xZeProfil);
            }

            return xDocument;
        }

        /// <summary>
        /// Builds the root element in two passes and then joins them into one ZEProfil element. The
        /// first pass builds the attribute list, gated by the profile version. The second builds
        /// the child element list in a fixed order. A required child that cannot be produced ends
        /// the build with an exception. Optional children such as the Automatikmodus, Ort and
        /// corporate elements are left out when their helper returns null. zeProfilModel.Version
        /// goes to the Buchung-Aktion and user builders, while the employee subtree uses its own
        /// version.
        /// </summary>
        private static XElement CreateZEProfilElement(ZEProfilModel zeProfilModel)
        {
            if (zeProfilModel == null)
            {
                throw new ArgumentNullException(nameof(zeProfilModel));
            }

            // A missing version is replaced by Consts.DefaultZEProfilSchemaVersion and stored back
            // on the model. The caller's object keeps that default afterwards, and every later
            // comparison in this method has a non-null Version.
            if (zeProfilModel.Version == null)
            {
                zeProfilModel.Version = Consts.DefaultZEProfilSchemaVersion;
            }

            // These four attributes are written for every version and in this order, and a null
            // MandantToken throws. BookingWildCardMode is written as its integer enum value.
            // BookingRepeatedWarning is lower-cased, so true becomes "true" rather than the "True"
            // that bool.ToString() returns.
            var xZeProfilAttributes = new List<XAttribute>
            {
                // Version                                                                      =Pflichtnattribute Versionsnummer ZEProfil
                CreateZEProfilVersionAttribute(zeProfilModel.Version),
                // MandantToken                                                                 =Pflichtnattribute MandantToken
                CreateXAttribute("MandantToken", zeProfilModel.MandantToken, true),
                // BookingWildCardMode                                                          =Pflichtnattribute BookingWildCardMode
                CreateXAttribute("BookingWildCardMode", ((int)zeProfilModel.BookingWildCardMode).ToString(), true),
                // BookingRepeatedWarning                                                       =Pflichtnattribute BookingRepeatedWarning
                CreateXAttribute("BookingRepeatedWarning", zeProfilModel.BookingRepeatedWarning.ToString().ToLower(), true),
            };

            // BookingWildCardCategory                                                          =Optionalattribute BookingWildCardCategory
            var xBookingWildCardCategory = CreateXAttribute("BookingWildCardCategory", zeProfilModel.BookingWildCardCategory, false);
            // This attribute is optional: a null category leaves it out. An empty string still
            // produces BookingWildCardCategory="" because CreateXAttribute drops only null values.
            if (xBookingWildCardCategory != null)
            {
                xZeProfilAttributes.Add(xBookingWildCardCategory);
            }

            // Attributes in Profilversion 2.0
            if (zeProfilModel.Version.CompareTo(new Version("2.0")) >= 0)
            {
                // BookingOkSeconds                                                             =Optionalattribute BookingOkSeconds
                var xBookingOkSeconds = CreateXAttribute("BookingOkSeconds", zeProfilModel.BookingOkSeconds?.ToString(), false);
                // The block from 2.0 also covers versions such as 2.5 or 13.0, because CompareTo
                // orders by major, then minor. BookingOkSeconds is written only when the nullable
                // value is set: the ?. operator turns null into a null string, and
                // CreateXAttribute then returns null.
                if (xBookingOkSeconds != null)
                {
                    xZeProfilAttributes.Add(xBookingOkSeconds);
                }

                // BookingRepeatedPreventSeconds                                                =Optionalattribute BookingRepeatedPreventSeconds
                var xBookingRepeatedPreventSeconds = CreateXAttribute("BookingRepeatedPreventSeconds", zeProfilModel.BookingRepeatedPreventSeconds?.ToString(), false);
                // BookingRepeatedPreventSeconds follows the same rule: a set value such as 30
                // becomes "30", and null leaves the attribute out.
                if (xBookingRepeatedPreventSeconds != null)
                {
                    xZeProfilAttributes.Add(xBookingRepeatedPreventSeconds);
                }
            }

            // Attributes in Profilversion 5.0
            if (zeProfilModel.Version.CompareTo(new Version("5.0")) >= 0)
            {
                // Identifikationsmodus                                                         =Pflichtattribut
                if (!zeProfilModel.Identifikationsmodus.HasValue)
                {
                    // From 5.0 on, the model must carry an Identifikationsmodus. Without one the
                    // build stops with a plain Exception whose message is only the property name.
                    throw new Exception("Identifikationsmodus");
                }

                // The enum is written as its underlying integer, so a member whose value is 2
                // becomes Identifikationsmodus="2".
                var xIdentifikationsmodus = CreateXAttribute("Identifikationsmodus", ((int)zeProfilModel.Identifikationsmodus.Value).ToString(), true);
                xZeProfilAttributes.Add(xIdentifikationsmodus);
            }

            // Attributes in Profilversion 7.0
            if (zeProfilModel.Version.CompareTo(new Version("7.0")) >= 0)
            {
                // TeamerfassungErlaubt                                                         =Pflichtattribut
                var xTeamerfassungErlaubt = CreateXAttribute("TeamerfassungErlaubt", zeProfilModel.TeamerfassungErlaubt.ToString().ToLower(), true);
                // TeamerfassungErlaubt is required from 7.0 on and is lower-cased like the other
                // flags, so true is written as "true".
                xZeProfilAttributes.Add(xTeamerfassungErlaubt);
            }

            // Attributes in Profilversion 8.0
            if (zeProfilModel.Version.CompareTo(new Version("8.0")) >= 0)
            {
                // Name                                                                         =Optionalattribute Name
                if (!string.IsNullOrWhiteSpace(zeProfilModel.Name))
                {
                    // Name and Standort are checked for null or whitespace before
                    // CreateXAttribute. Unlike other optional attributes, an empty or blank string
                    // is therefore left out instead of being written as an empty attribute.
                    var xName = CreateXAttribute("Name", zeProfilModel.Name, false);
                    if (xName != null)
                    {
                        xZeProfilAttributes.Add(xName);
                    }
                }

                // Standort                                                                     =Optionalattribute Standort
                if (!string.IsNullOrWhiteSpace(zeProfilModel.Standort))
                {
                    var xStandort = CreateXAttribute("Standort", zeProfilModel.Standort, false);
                    if (xStandort != null)
                    {
                        xZeProfilAttributes.Add(xStandort);
                    }
                }
            }

            // Attributes in Profilversion 9.0
            if (zeProfilModel.Version.CompareTo(new Version("9.0")) >= 0)
            {
                // ServerZeitzone                                                               =Optionalattribute ServerZeitzone
                var xServerZeitzone = CreateXAttribute("ServerZeitzone", zeProfilModel.ServerZeitzone, false);
                // ServerZeitzone, from 9.0 on, is copied exactly as given. An empty string is
                // written as an empty attribute and only null is skipped.
                if (xServerZeitzone != null)
                {
                    xZeProfilAttributes.Add(xServerZeitzone);
                }
            }

            // Attributes in Profilversion 13.0
            if (zeProfilModel.Version.CompareTo(new Version("13.0")) >= 0)
            {
                // DisplayLanguage                                                              =Optionalattribute Sprachcode Anzeigesprache (default = DE)
                var xDisplayLanguage = CreateXAttribute("DisplayLanguage", zeProfilModel.DisplayLanguage, false);
                // From 13.0 on, DisplayLanguage and HomeDisplayMessage are copied as given. The
                // variable xDisplayLanguage also holds the HomeDisplayMessage attribute, but each
                // result is added to the list right after it is built, so both attributes are
                // written.
                if (xDisplayLanguage != null)
                {
                    xZeProfilAttributes.Add(xDisplayLanguage);
                }

                // HomeDisplayMessage                                                           =Optionalattribute Meldung auf der Grundansicht
                xDisplayLanguage = CreateXAttribute("HomeDisplayMessage", zeProfilModel.HomeDisplayMessage, false);
                if (xDisplayLanguage != null)
                {
                    xZeProfilAttributes.Add(xDisplayLanguage);
                }

                // PinIdentifikationMinLength                                                    =Optionalattribute Minimallaenge PIN-Code-Identifikation
                var xPinIdentifikationMinLength = CreateXAttribute("PinIdentifikationMinLength", zeProfilModel.PinIdentifikationMinLength?.ToString(), false);
                // PIN length limits are written as text when set, for example a minimum of 4
                // becomes "4", and are left out when null.
                if (xPinIdentifikationMinLength != null)
                {
                    xZeProfilAttributes.Add(xPinIdentifikationMinLength);
                }

                // PinIdentifikationMaxLength                                                    =Optionalattribute Maximallaenge PIN-Code-Identifikation
                var xPinIdentifikationMaxLength = CreateXAttribute("PinIdentifikationMaxLength", zeProfilModel.PinIdentifikationMaxLength?.ToString(), false);
                if (xPinIdentifikationMaxLength != null)
                {
                    xZeProfilAttributes.Add(xPinIdentifikationMaxLength);
                }
            }

            // Attributes in Profilversion 14.0
            if (zeProfilModel.Version.CompareTo(new Version("14.0")) >= 0)
            {
                // PinIdentifikationPrimary                                                      =Optionalattribute PIN-Identifikation als primaeres Verfahren
                var xPinIdentifikationPrimary = CreateXAttribute("PinIdentifikationPrimary", zeProfilModel.PinIdentifikationPrimary?.ToString().ToLower(), false);
                // From 14.0 on, PinIdentifikationPrimary is a nullable flag. True becomes "true"
                // and false becomes "false", while null skips the whole ToString().ToLower() chain
                // through ?., so no attribute is written.
                if (xPinIdentifikationPrimary != null)
                {
                    xZeProfilAttributes.Add(xPinIdentifikationPrimary);
                }
            }

            // Children are written in the order they are added: ZEMitarbeiterProfil;
            // ZEAutomatikmodusList from 7.0; ZEBuchungAktionList; ZEExportEinstellungen;
            // ZEMitarbeitergruppen for 2.x only; ZEUsers and ZEPersonengruppen from 3.0; ZEOrtList
            // from 14.0; the two corporate elements from 15.0. Moving a block changes the order in
            // the output.
            var xZeProfilElements = new List<XElement>();

            // The employee subtree is built from its own model and its own Version, not from
            // zeProfilModel.Version. The two version numbers can therefore differ, and each one
            // gates its own attributes.
            var xZeMitarbeiterProfil = CreateZEMitarbeiterProfilElement(zeProfilModel.ZEMitarbeiterProfil);

            if (xZeMitarbeiterProfil == null)
            {
                throw new Exception("xZeMitarbeiterProfil");
            }
            xZeProfilElements.Add(xZeMitarbeiterProfil);

            // ZEAutomatikmodus
            if (zeProfilModel.Version.CompareTo(new Version("7.0")) >= 0)
            {
                // From 7.0 on, the Automatikmodus builder throws when ZEAutomatikmodusList is
                // null. An empty list still yields an empty ZEAutomatikmodusList element.
                var xZeAutomatikmodusList = CreateZEAutomatikmodusListElement(zeProfilModel);
                if (xZeAutomatikmodusList != null)
                {
                    xZeProfilElements.Add(xZeAutomatikmodusList);
                }
            }

            // The Buchung-Aktion list is required for every version. Its builder throws when the
            // model list is null and returns an empty element for an empty list.
            var xZeBuchungAktionList = CreateZEBuchungAktionListElement(zeProfilModel);
            if (xZeBuchungAktionList == null)
            {
                throw new Exception("xZeBuchungAktionList");
            }
            xZeProfilElements.Add(xZeBuchungAktionList);

            // Export settings are required for every version, so a null ZEExportEinstellungen
            // throws ArgumentNullException inside the builder.
            var xZeExportEinstellungen = CreateZEExportEinstellungenElement(zeProfilModel.ZEExportEinstellungen);
            if (xZeExportEinstellungen == null)
            {
                throw new Exception("xZeExportEinstellungen");
            }
            xZeProfilElements.Add(xZeExportEinstellungen);

            // ZEMitarbeitergruppen entfernt durch ZEUsers und ZEPersonengruppen.
            if ((zeProfilModel.Version.CompareTo(new Version("2.0")) >= 0) && (zeProfilModel.Version.CompareTo(new Version("3.0")) < 0))
            {
                // Only versions from 2.0 up to but not including 3.0 get this element: 2.0 and 2.9
                // do, 3.0 does not. It is written empty whatever the model holds, because its
                // builder adds no children.
                var xZeMitarbeitergruppen = CreateZEMitarbeitergruppeListElement(zeProfilModel);
                if (xZeMitarbeitergruppen == null)
                {
                    throw new Exception("xZeMitarbeitergruppen");
                }
                xZeProfilElements.Add(xZeMitarbeitergruppen);
            }

            // From 3.0 on, ZEUsers and ZEPersonengruppen are written where 2.x wrote
            // ZEMitarbeitergruppen. Both model lists must be non-null, because their builders
            // throw on null, but either may be empty.
            if (zeProfilModel.Version.CompareTo(new Version("3.0")) >= 0)
            {
                // ZEUsers
                var xZeUsers = CreateZEUserListElement(zeProfilModel);
                if (xZeUsers == null)
                {
                    throw new Exception("xZeUsers");
                }
                xZeProfilElements.Add(xZeUsers);

                // ZEPersonengruppen
                var xZePersonengruppen = CreateZEPersonengruppeListElement(zeProfilModel);
                if (xZePersonengruppen == null)
                {
                    throw new Exception("xZePersonengruppen");
                }
                xZeProfilElements.Add(xZePersonengruppen);
            }

            if (zeProfilModel.Version.CompareTo(new Version("14.0")) >= 0)
            {
                // ZEOrtList is optional from 14.0 on: a null model list leaves the element out,
                // while an empty list writes an empty ZEOrtList.
                var xZeOrtList = CreateZEOrtListElement(zeProfilModel);
                if (xZeOrtList != null)
                {
                    xZeProfilElements.Add(xZeOrtList);
                }
            }

            if (zeProfilModel.Version.CompareTo(new Version("15.0")) >= 0)
            {
                // From 15.0 on, the corporate design and identity elements are written only when
                // the matching model objects are set; each builder returns null otherwise.
                var xZeCorporateDesign = CreateZECorporateDesignElement(zeProfilModel);
                if (xZeCorporateDesign != null)
                {
                    xZeProfilElements.Add(xZeCorporateDesign);
                }

                var xZeCorporateIdentity = CreateZECorporateIdentityElement(zeProfilModel);
                if (xZeCorporateIdentity != null)
                {
                    xZeProfilElements.Add(xZeCorporateIdentity);
                }
            }

            // XElement sorts the mixed content itself: XAttribute items become attributes and
            // XElement items become children, each in list order.
            var xZeProfil = new XElement("ZEProfil", xZeProfilAttributes, xZeProfilElements);
            return xZeProfil;
        }

        /// <summary>
        /// Writes ZEExportEinstellungen with an optional Intervall attribute and a ZEExportList
        /// child. The child is always present, even when there are no exports, and a null model
        /// throws.
        /// </summary>
        private static XElement CreateZEExportEinstellungenElement(ZEExportEinstellungModel zEExportEinstellungModel)
        {
            if (zEExportEinstellungModel == null)
            {
                throw new ArgumentNullException(nameof(zEExportEinstellungModel));
            }

            var zeExportEinstellungenAttributes = new List<XAttribute>();
            // Intervall is optional here, so a null TimeSpan leaves it out. A set value below 60
            // seconds still throws: 30 seconds fails, while one minute is written as "00:01:00".
            var zeExportEinstellungenAttribute = CreateXAttributeForTimeSpanIntervall("Intervall", zEExportEinstellungModel.Intervall, false);
            if (zeExportEinstellungenAttribute != null)
            {
                zeExportEinstellungenAttributes.Add(zeExportEinstellungenAttribute);
            }

            /* Elemente */
            var zeExportEinstellungenElements = new List<XElement>();

            // ZEExportList
            var xExportListElement = CreateZEExportListElement(zEExportEinstellungModel);
            if (xExportListElement == null)
            {
                throw new ArgumentNullException(nameof(xExportListElement));
            }
            zeExportEinstellungenElements.Add(xExportListElement);

            // Elements are passed before attributes here. XElement still places each XAttribute
            // among the attributes and each XElement among the children, wherever it sits in the
            // content.
            var xZEExportEinstellungen = new XElement("ZEExportEinstellungen", zeExportEinstellungenElements, zeExportEinstellungenAttributes);

            return xZEExportEinstellungen;
        }

        /// <summary>
        /// Builds ZEExportList from the model's exports, ordered by Name with the default string
        /// comparer, so the output does not depend on list order. Exports with equal names keep
        /// their input order because OrderBy is stable, and a null list gives an empty
        /// ZEExportList.
        /// </summary>
        private static XElement CreateZEExportListElement(ZEExportEinstellungModel zEExportEinstellungModel)
        {
            if (zEExportEinstellungModel == null)
            {
                throw new ArgumentNullException(nameof(zEExportEinstellungModel));
            }

            var xExportElements = new List<XElement>();
            if (zEExportEinstellungModel.ZEExportList != null)
            {
                foreach (var zeExportModel in zEExportEinstellungModel.ZEExportList.OrderBy(l => l.Name).ToList())
                {
                    // A null entry in the export list makes CreateZEExportElement throw
                    // ArgumentNullException; the check below only tests the returned element.
                    var xExportElement = CreateZEExportElement(zeExportModel);
                    if (xExportElement != null)
                    {
                        xExportElements.Add(xExportElement);
                    }
                }
            }
            var xExportList = new XElement("ZEExportList", xExportElements);
            return xExportList;
        }

        /// <summary>
        /// Writes one ZEExport element. Name and Intervall are required attributes, RowTemplate is
        /// a required child and DocumentTemplate an optional one, and both children hold the
        /// template text as element content.
        /// </summary>
        private static XElement CreateZEExportElement(ZEExportModel zeExportModel)
        {
            if (zeExportModel == null)
            {
                throw new ArgumentNullException(nameof(zeExportModel));
            }

            // Both attributes are built before the RowTemplate check. A missing Name or Intervall,
            // or an Intervall under 60 seconds, is therefore reported before a missing
            // RowTemplate.
            var xExportAttributes = new List<XAttribute>()
            {
                // Name = Name
                CreateXAttribute("Name", zeExportModel.Name, true),
                // Intervall
                CreateXAttributeForTimeSpanIntervall("Intervall", zeExportModel.Intervall, true)
            };

            // RowTemplate must contain non-whitespace text. A null, empty or blank template throws
            // ArgumentNullException with the name "RowTemplate".
            if (string.IsNullOrWhiteSpace(zeExportModel.RowTemplate))
            {
                throw new ArgumentNullException(nameof(zeExportModel.RowTemplate));
            }

            // Template text is stored as element text, so LINQ to XML escapes characters such as <
            // and & when writing and restores them when reading.
            var xExportElements = new List<XElement>()
            {
                new XElement("RowTemplate", zeExportModel.RowTemplate),
            };

            // A null, empty or blank DocumentTemplate leaves the element out altogether rather
            // than writing an empty one.
            if (!string.IsNullOrWhiteSpace(zeExportModel.DocumentTemplate))
            {
                xExportElements.Add(new XElement("DocumentTemplate", zeExportModel.DocumentTemplate));
            }

            var xExport = new XElement("ZEExport", xExportAttributes, xExportElements);
            return xExport;
        }

        /// <summary>
        /// Builds ZEMitarbeiterProfil with a Version attribute, an optional display pattern and one
        /// ZEMitarbeiter child per employee. The employee profile has its own Version, which
        /// defaults to the same Consts.DefaultZEProfilSchemaVersion and is written back to the
        /// model when missing. This version, not the ZEProfil version, is passed to each employee
        /// builder.
        /// </summary>
        private static XElement CreateZEMitarbeiterProfilElement(ZEMitarbeiterProfilModel zeMitarbeiteProfilModel)
        {
            if (zeMitarbeiteProfilModel == null)
            {
                throw new ArgumentNullException(nameof(zeMitarbeiteProfilModel));
            }

            if (zeMitarbeiteProfilModel.Version == null)
            {
                zeMitarbeiteProfilModel.Version = Consts.DefaultZEProfilSchemaVersion;
            }

            /* Attribute */
            var attributes = new List<XAttribute>
            {
                // Version                                                                      =Pflichtnattribute Versionsnummer ZEMitarbeiterprofil
                CreateZEMitarbeiterProfilVersionAttribute(zeMitarbeiteProfilModel.Version),
            };

            // PersonAnzeigeDisplayPattern                                                      =Optionalattribute StringformatZEMitarbeiter.AnzeigeName
            var personAnzeigeDisplayPatternAttribute = CreateZEProfilPersonAnzeigeDisplayPatternAttribute(zeMitarbeiteProfilModel.PersonAnzeigeDisplayPattern);
            // A null pattern leaves the attribute out, while an empty string is written as
            // PersonAnzeigeDisplayPattern="".
            if (personAnzeigeDisplayPatternAttribute != null)
            {
                attributes.Add(personAnzeigeDisplayPatternAttribute);
            }

            /* Elemente */
            /* ZEMitarbeiter */
            var xMitarbeiterElement = new XElement("ZEMitarbeiterProfil", attributes);

            // A null ZEMitarbeiter list is accepted and yields an element with attributes only.
            // Employees are ordered by PersonToken with the default string comparer, which places
            // a null token before any other value.
            if (zeMitarbeiteProfilModel.ZEMitarbeiter != null)
            {
                // Sortieren nach PersonToken.
                var zeMitarbeiterList = zeMitarbeiteProfilModel.ZEMitarbeiter.OrderBy(m => m.PersonToken).ToList();

                foreach (var zeMitarbeiter in zeMitarbeiterList)
                {
                    var xMitarbeiterElemtent = CreateZEMitarbeiterElement(zeMitarbeiter, zeMitarbeiteProfilModel.Version);
                    if (xMitarbeiterElemtent != null)
                    {
                        xMitarbeiterElement.Add(xMitarbeiterElemtent);
                    }
                }
            }

            return xMitarbeiterElement;
        }

        /// <summary>
        /// Writes only major and minor, so a Version of 13.0.2 becomes "13.0". A null version falls
        /// back to Consts.DefaultZEProfilSchemaVersion, although CreateZEProfilElement has already
        /// set it before this call.
        /// </summary>
        private static XAttribute CreateZEProfilVersionAttribute(Version version)
        {
            if (version == null)
            {
                version = Consts.DefaultZEProfilSchemaVersion;
            }

            return CreateXAttribute("Version", version.ToString(2), true);
        }

        private static XAttribute CreateZEProfilPersonAnzeigeDisplayPatternAttribute(string personAnzeigeDisplayPattern)
        {
            return CreateXAttribute("PersonAnzeigeDisplayPattern", personAnzeigeDisplayPattern, false);
        }

        /// <summary>
        /// Applies the same two-component formatting to the employee profile version, so 2.5.7
        /// becomes "2.5".
        /// </summary>
        private static XAttribute CreateZEMitarbeiterProfilVersionAttribute(Version version)
        {
            if (version == null)
            {
                version = Consts.DefaultZEProfilSchemaVersion;
            }

            return CreateXAttribute("Version", version.ToString(2), true);
        }

        /// <summary>
        /// Writes one ZEMitarbeiter element with optional attributes, further attributes gated by
        /// the employee profile version, and two children that are always present,
        /// ZEIdentmediumList and ZEMessageList. Every optional attribute follows one rule: null
        /// leaves it out, and any other string, even an empty one, is written. Attributes appear in
        /// the order they are added here.
        /// </summary>
        private static XElement CreateZEMitarbeiterElement(ZEMitarbeiterModel zEMitarbeiterModel, Version zeMitarbeiterprofilVersion)
        {
            if (zEMitarbeiterModel == null)
            {
                throw new ArgumentNullException(nameof(zEMitarbeiterModel));
            }

            if (zeMitarbeiterprofilVersion == null)
            {
                throw new ArgumentNullException(nameof(zeMitarbeiterprofilVersion));
            }

            var attributes = new List<XAttribute>();

            // Personalnummer                                                                  =Optionalattribut
            var personalnummerAttribute = CreateXAttribute("Personalnummer", zEMitarbeiterModel.Personalnummer, false);
            if (personalnummerAttribute != null)
            {
                attributes.Add(personalnummerAttribute);
            }

            // Anrede                                                                          =Optionalattribut
            var anredeAttribute = CreateXAttribute("Anrede", zEMitarbeiterModel.Anrede, false);
            if (anredeAttribute != null)
            {
                attributes.Add(anredeAttribute);
            }

            // AnzeigeName                                                                      =Optionalattribut
            var anzeigeNameAttribute = CreateXAttribute("AnzeigeName", zEMitarbeiterModel.AnzeigeName, false);
            if (anzeigeNameAttribute != null)
            {
                attributes.Add(anzeigeNameAttribute);
            }

            // EnabledGPSTracking                                                               =Optionalattribut
            var enabledGPSTrackingAttribute = CreateXAttribute("EnabledGPSTracking", zEMitarbeiterModel.EnabledGPSTracking?.ToString().ToLower(), false);
            // EnabledGPSTracking and EnabledPhotoVerification are nullable flags: the ?. chain
            // turns null into a null string, so the attribute is skipped, and turns true or false
            // into "true" or "false".
            if (enabledGPSTrackingAttribute != null)
            {
                attributes.Add(enabledGPSTrackingAttribute);
            }

            // EnabledPhotoVerification                                                         =Optionalattribut
            var enabledPhotoVerification = CreateXAttribute("EnabledPhotoVerification", zEMitarbeiterModel.EnabledPhotoVerification?.ToString().ToLower(), false);
            if (enabledPhotoVerification != null)
            {
                attributes.Add(enabledPhotoVerification);
            }

            // Kategorien                                                                       =Optionalattribut
            var kategorienAttribute = CreateXAttribute("Kategorien", JoinStringList(zEMitarbeiterModel.Kategorien), false);
            // Kategorien goes through JoinStringList, so ["B","A"] becomes "A,B". A null list
            // omits the attribute, and an empty list writes Kategorien="".
            if (kategorienAttribute != null)
            {
                attributes.Add(kategorienAttribute);
            }

            // Nachname                                                                         =Optionalattribut
            var nachnameAttribute = CreateXAttribute("Nachname", zEMitarbeiterModel.Nachname, false);
            if (nachnameAttribute != null)
            {
                attributes.Add(nachnameAttribute);
            }

            // PersonToken                                                                      =Optionalattribut
            var personToken = CreateXAttribute("PersonToken", zEMitarbeiterModel.PersonToken, false);
            // PersonToken is optional on the element, even though the employee list above is
            // sorted by it.
            if (personToken != null)
            {
                attributes.Add(personToken);
            }

            // Titel                                                                            =Optionalattribut
            var titelAttribute = CreateXAttribute("Titel", zEMitarbeiterModel.Titel, false);
            if (titelAttribute != null)
            {
                attributes.Add(titelAttribute);
            }

            // Vorname                                                                          =Optionalattribut
            var vornameAttribute = CreateXAttribute("Vorname", zEMitarbeiterModel.Vorname, false);
            if (vornameAttribute != null)
            {
                attributes.Add(vornameAttribute);
            }

            // Gruppen is written only for employee profile versions 2.0 and above, with the same
            // sorting and comma join as Kategorien.
            if (zeMitarbeiterprofilVersion.CompareTo(new Version("2.0")) >= 0)
            {
                // Gruppen                                                                      =Optionalattribut
                var xmlAttribute = CreateXAttribute("Gruppen", JoinStringList(zEMitarbeiterModel.Gruppen), false);
                if (xmlAttribute != null)
                {
                    attributes.Add(xmlAttribute);
                }
            }

            // From 3.0 on, Bild is copied as given, and EnabledManualBooking follows the
            // nullable-flag rule of EnabledGPSTracking.
            if (zeMitarbeiterprofilVersion.CompareTo(new Version("3.0")) >= 0)
            {
                // Bild                                                                         =Optionalattribut
                var bildAttribute = CreateXAttribute("Bild", zEMitarbeiterModel.Bild, false);
                if (bildAttribute != null)
                {
                    attributes.Add(bildAttribute);
                }

                // EnabledManualBooking                                                         =Optionalattribut
                var enabledManualBooking = CreateXAttribute("EnabledManualBooking", zEMitarbeiterModel.EnabledManualBooking?.ToString().ToLower(), false);
                if (enabledManualBooking != null)
                {
                    attributes.Add(enabledManualBooking);
                }
            }

            /* Elements */
            var elements = new List<XElement>
            {
                // ZEIdentmediumList                                                            =Pflichtelement
                CreateZEIdentmediumListElement(zEMitarbeiterModel, zeMitarbeiterprofilVersion),
                // ZEMessageList                                                                =Pflichtelement
                CreateZEMessageListElement(zEMitarbeiterModel),
            };

            // Both child lists are always present, so each employee carries ZEIdentmediumList and
            // ZEMessageList even when they are empty. Below 2.0, the Identmedium builder throws
            // instead when the employee has no media.
            var xMitarbeiter = new XElement("ZEMitarbeiter", attributes, elements);
            return xMitarbeiter;
        }

        /// <summary>
        /// Sorts the strings with the default comparer and joins them with commas, so ["b","a","c"]
        /// gives "a,b,c", and duplicates are kept. A null list returns null, so an optional
        /// attribute drops out. An empty list returns the empty string, which counts as missing for
        /// a required attribute.
        /// </summary>
        private static string JoinStringList(List<string> list)
        {
            if (list == null)
            {
                return null;
            }

            var xSortedList = list.OrderBy(l => l).ToList();
            var xJoinedList = string.Join(",", xSortedList);

            return xJoinedList;
        }

        /// <summary>
        /// XElement zeMitarbeiterModelIdentmediumList.
        /// </summary>
        /// <param name="zEMitarbeiterModel"></param>
        /// <param name="zeMitarbeiterprofilVersion"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        private static XElement CreateZEIdentmediumListElement(ZEMitarbeiterModel zEMitarbeiterModel, Version zeMitarbeiterprofilVersion)
        {
            // Both arguments must be set. The version here is the employee profile version passed
            // down from CreateZEMitarbeiterElement.
            if (zEMitarbeiterModel == null)
            {
                throw new ArgumentNullException(nameof(zEMitarbeiterModel));
            }

            if (zeMitarbeiterprofilVersion == null)
            {
                throw new ArgumentNullException(nameof(zeMitarbeiterprofilVersion));
            }

            var xIdentmediumList = new List<XElement>();
            // A null or empty Identmedium list is an error only below 2.0: version 1.0 throws
            // ArgumentNullException, while 2.0 and later write an empty ZEIdentmediumList element.
            if (zEMitarbeiterModel.ZEIdentmediumList == null || zEMitarbeiterModel.ZEIdentmediumList.Count <= 0)
            {
                if (zeMitarbeiterprofilVersion.CompareTo(new Version("2.0")) < 0)
                {
                    throw new ArgumentNullException(nameof(zEMitarbeiterModel.ZEIdentmediumList));
                }
                else
                {
                    var xZEIdentmediumList = new XElement("ZEIdentmediumList", xIdentmediumList);
                    return xZEIdentmediumList;
                }
            }

            // Sortieren nach Identmediumtoken.
            var xIdentmediaList = zEMitarbeiterModel.ZEIdentmediumList.OrderBy(m => m.Data).ThenBy(m => m.Type).ToList();

            // Media are ordered by Data, then by the underlying value of Type, so media with equal
            // Data keep a fixed order. Media that CreateZEIdentMediumElement drops leave no entry
            // in the list.
            foreach (var xZEIdentmedum in xIdentmediaList)
            {
                var xIdentmediumElement = CreateZEIdentMediumElement(xZEIdentmedum, zeMitarbeiterprofilVersion);
                if (xIdentmediumElement != null)
                {
                    xIdentmediumList.Add(xIdentmediumElement);
                }
            }

            var identmediumList = new XElement("ZEIdentmediumList", xIdentmediumList);
            return identmediumList;
        }

        /// <summary>
        /// Writes one ZEIdentmedium with the integer Type, the Data text and an optional
        /// Beschreibung, or returns null to skip the medium.
        /// </summary>
        private static XElement CreateZEIdentMediumElement(ZEIdentmediumModel identmediumModel, Version zeMitarbeiterprofilVersion)
        {
            if (identmediumModel == null)
            {
                throw new ArgumentNullException(nameof(identmediumModel));
            }

            // Media of type ANDERER_TYPE are skipped for employee profile versions below 12.0:
            // 11.0 drops them and 12.0 writes them. The caller ignores the null, so the employee
            // keeps its other media.
            if ((zeMitarbeiterprofilVersion < new Version("12.0")) && identmediumModel.Type == ZEIdentmediumTypeEnum.ANDERER_TYPE)
            {
                // AnderenIdentmedien wurden bis zur Zeprofilversion 11 noch nicht unterstuetzt! 
                return null;
            }

            // Type is written as its integer enum value, and Data must be non-blank. A blank Data
            // stops the whole document build, not just this medium.
            var xZeIdentmediumAttributes = new List<XAttribute>
            {
                // Type                                                                         =Pflichtattribut
                CreateXAttribute("Type", ((int)identmediumModel.Type).ToString(), true),
                // Data                                                                         =Pflichtattribut
                CreateXAttribute("Data", identmediumModel.Data, true),
            };

            // Beschreibung                                                                     =Optionalattribut
            var beschreibungXAttribute = CreateXAttribute("Beschreibung", identmediumModel.Beschreibung, false);
            if (beschreibungXAttribute != null)
            {
                xZeIdentmediumAttributes.Add(beschreibungXAttribute);
            }

            var xZeIdentmedium = new XElement("ZEIdentmedium", xZeIdentmediumAttributes);
            return xZeIdentmedium;
        }

        /// <summary>
        /// Builds ZEMessageList for one employee, ordered by Type, then Content. A null message
        /// list gives an empty element, and this method always returns an element.
        /// </summary>
        private static XElement CreateZEMessageListElement(ZEMitarbeiterModel zEMitarbeiterModel)
        {
            if (zEMitarbeiterModel == null)
            {
                throw new ArgumentNullException(nameof(zEMitarbeiterModel));
            }

            var xMessageList = new List<XElement>();

            if (zEMitarbeiterModel.ZEMessageList != null)
            {
                // Sortieren nach Type und Content.
                var xMessageSortedList = zEMitarbeiterModel.ZEMessageList.OrderBy(m => m.Type).ThenBy(m => m.Content).ToList();

                // Type is ordered by its underlying enum value. Messages without Content compare
                // as null, which the default string comparer places first within a type.
                foreach (var xZEMessage in xMessageSortedList)
                {
                    var xMessageElement = CreateZEMessageElement(xZEMessage);
                    if (xMessageElement != null)
                    {
                        xMessageList.Add(xMessageElement);
                    }
                }
            }

            var xZEMessageList = new XElement("ZEMessageList", xMessageList);
            return xZEMessageList;
        }

        /// <summary>
        /// Writes one ZEMessage with Sended, Type and IsPermanent attributes, plus the message text
        /// as element content when there is any.
        /// </summary>
        private static XElement CreateZEMessageElement(ZEMessageModel messageModel)
        {
            if (messageModel == null)
            {
                throw new ArgumentNullException(nameof(messageModel));
            }

            var xZeMessageAttributes = new List<XAttribute>();
            // Sended is converted to UTC and then formatted with Consts.DateTimeFormatString under
            // the invariant culture, so the text does not vary with the current culture.
            xZeMessageAttributes.Add(CreateXAttribute("Sended", messageModel.Sended.ToUniversalTime().ToString(Consts.DateTimeFormatString, CultureInfo.InvariantCulture), true));
            xZeMessageAttributes.Add(CreateXAttribute("Type", ((int)messageModel.Type).ToString(), true));
            // IsPermanent is lower-cased, so false becomes "false".
            var xIsPermanent = CreateXAttribute("IsPermanent", messageModel.IsPermanent.ToString().ToLower(), true);
            if (xIsPermanent != null)
            {
                xZeMessageAttributes.Add(xIsPermanent);
            }

            XElement xZeMessage;
            // A null Content gives an element with attributes only. An empty string is still added
            // as text, which makes LINQ to XML write a start and end tag instead of a self-closing
            // tag.
            if (messageModel.Content != null) // Nachrichten muessen nicht immer einen Content haben.
            {
                xZeMessage = new XElement("ZEMessage", xZeMessageAttributes, messageModel.Content);
            }
            else
            {
                xZeMessage = new XElement("ZEMessage", xZeMessageAttributes);
            }
            return xZeMessage;
        }

        /// <summary>
        /// Builds ZEBuchungAktionList with one ZEBuchungAktion per action, ordered by Name. The
        /// model list must be non-null, but an empty list yields an empty element. The profile
        /// version is passed down to choose attribute names and gated parts.
        /// </summary>
        private static XElement CreateZEBuchungAktionListElement(ZEProfilModel zeProfilModel)
        {
            if (zeProfilModel == null)
            {
                throw new ArgumentNullException(nameof(zeProfilModel));
            }

            if (zeProfilModel.ZEBuchungAktionList == null)
            {
                throw new ArgumentNullException(nameof(zeProfilModel.ZEBuchungAktionList));
            }

            var xZEBuchungAktionList = new List<XElement>();

            var xZEBuchungAktionListSorted = zeProfilModel.ZEBuchungAktionList.OrderBy(b => b.Name).ToList();
            foreach (var zeBuchungAktionModel in xZEBuchungAktionListSorted)
            {
                var xZEBuchungAktion = CreateZEBuchungAktionElement(zeBuchungAktionModel, zeProfilModel.Version);
                if (xZEBuchungAktion != null)
                {
                    xZEBuchungAktionList.Add(xZEBuchungAktion);
                }
            }

            var zeBuchungAktionList = new XElement("ZEBuchungAktionList", xZEBuchungAktionList);
            return zeBuchungAktionList;
        }

        /// <summary>
        /// Writes one ZEBuchungAktion with four required attributes, optional sorting attributes
        /// and an optional ZEBuchungValueList child. From 7.0 and 14.0 on it also gets further
        /// attributes and a Folgeaktion child. Attributes added later in the method follow the
        /// earlier ones in the written element.
        /// </summary>
        private static XElement CreateZEBuchungAktionElement(ZEBuchungAktionModel buchungAktionModel, Version zeProfilVersion)
        {
            if (buchungAktionModel == null)
            {
                throw new ArgumentNullException(nameof(buchungAktionModel));
            }

            if (zeProfilVersion == null)
            {
                throw new ArgumentNullException(nameof(zeProfilVersion));
            }

            // The category attribute name depends on the version: version 1.0 writes
            // Kategorie="A,B" and 2.0 writes Kategorien="A,B" for the same list.
            var xmlAttributeName = "Kategorie";
            if (zeProfilVersion.CompareTo(new Version("2.0")) >= 0)
            {
                xmlAttributeName = "Kategorien";
            }

            // All four attributes are required. A null or blank Name, Type or AnzeigeName throws,
            // and so does a Kategorien list that is null or empty, since both join to a blank or
            // null value.
            var zeBuchungAktionAttributes = new List<XAttribute>
            {
                // Pflichtattribute
                CreateXAttribute("Name", buchungAktionModel.Name, true),
                CreateXAttribute("Type", buchungAktionModel.Type, true),
                CreateXAttribute("AnzeigeName", buchungAktionModel.AnzeigeName, true),
                CreateXAttribute(xmlAttributeName, JoinStringList(buchungAktionModel.Kategorien), true),
            };

            // Optionalattribute

            // IconId                                                                               =Optionalattribute IconId ZE
            var iconIdAttribute = CreateXAttribute("IconId", buchungAktionModel.IconId, false);
            if (iconIdAttribute != null)
            {
                zeBuchungAktionAttributes.Add(iconIdAttribute);
            }

            // Sortierung                                                                           =Optionalattribute Sortierungswert
            var sortierungAttribute = CreateXAttribute("Sortierung", buchungAktionModel.Sortierung?.ToString(), false);
            // Sortierung, SortierungSpalte and SortierungZeile are written as text only when set,
            // so Sortierung 10 becomes "10" and null leaves the attribute out.
            if (sortierungAttribute != null)
            {
                zeBuchungAktionAttributes.Add(sortierungAttribute);
            }

            // SortierungSpalte                                                                     =Optionalattribute
            var XAttributeSortierungSpalte = CreateXAttribute("SortierungSpalte", buchungAktionModel.SortierungSpalte?.ToString(), false);
            if (XAttributeSortierungSpalte != null)
            {
                zeBuchungAktionAttributes.Add(XAttributeSortierungSpalte);
            }

            // SortierungZeile                                                                      =Optionalattribute
            var xAttributeSortierungZeile = CreateXAttribute("SortierungZeile", buchungAktionModel.SortierungZeile?.ToString(), false);
            if (xAttributeSortierungZeile != null)
            {
                zeBuchungAktionAttributes.Add(xAttributeSortierungZeile);
            }

            // * ZEBuchungAktion Elemente

            var zeBuchungAktionElements = new List<XElement>();

            // The value list is built only when the model list exists, and its builder returns
            // null for an empty list. Both a null and an empty list therefore leave
            // ZEBuchungValueList out.
            if (buchungAktionModel.ZEBuchungValueList != null)
            {
                // ZEBuchungValueList                                                       =Optionalelement
                var zeBuchungValueListElement = CreateZEBuchungValueListElement(buchungAktionModel, zeProfilVersion);
                if (zeBuchungValueListElement != null)
                {
                    zeBuchungAktionElements.Add(zeBuchungValueListElement);
                }
            }

            // Relevant seit Profilversion 7.0
            if (zeProfilVersion.CompareTo(new Version("7.0")) >= 0)
            {
                // BuchungslogikStandardaktion                                              =Optionalattribute
                var xSchemaBuchungslogikStandardaktion = CreateXAttribute("BuchungslogikStandardaktion", buchungAktionModel.BuchungslogikStandardaktion.HasValue ? ((int)buchungAktionModel.BuchungslogikStandardaktion.GetValueOrDefault()).ToString() : null, false);
                // BuchungslogikStandardaktion, from 7.0 on, is written as its integer enum value
                // when set. It is appended after the sorting attributes, so it follows them in the
                // output.
                if (xSchemaBuchungslogikStandardaktion != null)
                {
                    zeBuchungAktionAttributes.Add(xSchemaBuchungslogikStandardaktion);
                }

                // A Folgeaktion child is added only when the model has one and the version is 7.0
                // or later; below 7.0 a set Folgeaktion is not written.
                if (buchungAktionModel.ZEBuchungslogikFolgeaktion != null)
                {
                    // ZEBuchungslogikFolgeaktion
                    var zeBuchungslogikFolgeaktionElement = CreateZEBuchungslogikFolgeaktionElement(buchungAktionModel.ZEBuchungslogikFolgeaktion);
                    if (zeBuchungslogikFolgeaktionElement != null)
                    {
                        zeBuchungAktionElements.Add(zeBuchungslogikFolgeaktionElement);
                    }
                }
            }

            // Relevant seit Profilversion 14.0
            if (zeProfilVersion.CompareTo(new Version("14.0")) >= 0)
            {
                // From 14.0 on, NurAnErlaubtenOrten is required, lower-cased, and written as the
                // last attribute of the action.
                zeBuchungAktionAttributes.Add(CreateXAttribute("NurAnErlaubtenOrten", buchungAktionModel.NurAnErlaubtenOrten.ToString().ToLower(), true));
            }

            var zeBuchungAktion = new XElement("ZEBuchungAktion", zeBuchungAktionAttributes, zeBuchungAktionElements);
            return zeBuchungAktion;
        }

        /// <summary>
        /// Returns null for a null or empty value list, so the caller writes no ZEBuchungValueList.
        /// Otherwise values are ordered by Name, then Sortierung, and values dropped for the
        /// version are left out.
        /// </summary>
        private static XElement CreateZEBuchungValueListElement(ZEBuchungAktionModel buchungAktionModel, Version zeProfilVersion)
        {
            if (buchungAktionModel == null)
            {
                throw new ArgumentNullException(nameof(buchungAktionModel));
            }

            if (buchungAktionModel.ZEBuchungValueList == null || buchungAktionModel.ZEBuchungValueList.Count <= 0)
            {
                return null;
            }

            // Name decides first, so Sortierung only separates values with the same Name. For
            // example, values (B, 1) and (A, 2) are written A first, then B.
            var zeBuchungValueList = buchungAktionModel.ZEBuchungValueList.OrderBy(v => v.Name).ThenBy(v => v.Sortierung).ToList();

            var xZEBuchungValueList = new List<XElement>();
            foreach (var zeBuchungValue in zeBuchungValueList)
            {
                var xZEBuchungValue = CreateZEBuchungValueElement(zeBuchungValue, zeProfilVersion);
                if (xZEBuchungValue != null)
                {
                    xZEBuchungValueList.Add(xZEBuchungValue);
                }
            }

            var xBuchungValueList = new XElement("ZEBuchungValueList", xZEBuchungValueList);
            return xBuchungValueList;
        }

        /// <summary>
        /// Writes one ZEBuchungValue with three required attributes for every version and an
        /// optional InputControl. Further attributes and lookup children are added at 2.0, 10.0 and
        /// 11.0.
        /// </summary>
        private static XElement CreateZEBuchungValueElement(ZEBuchungValueModel buchungValueModel, Version zeProfilVersion)
        {
            if (buchungValueModel == null)
            {
                throw new ArgumentNullException(nameof(buchungValueModel));
            }

            // The GuidField input control is skipped before 12.0: such a value is dropped at 11.0
            // and written at 12.0.
            if ((zeProfilVersion < new Version("12.0")) && buchungValueModel.InputControl == ZEBuchungValueInputControlEnum.GuidField)
            {
                // ZeBuchungValue-InputControlen GuidField nicht unterstuetzt
                return null;
            }

            // DefaultValue passes isWhitespaceAllowed, so an empty or blank string is written as
            // is and only null throws. Name must be non-blank, and Use is written as its integer
            // value.
            var xZeBuchungValueAttributes = new List<XAttribute>
            {
                // Pflichtattribut
                CreateXAttribute("Name", buchungValueModel.Name, true),
                CreateXAttribute("Use", ((int)buchungValueModel.Use).ToString(), true),
                CreateXAttribute("DefaultValue", buchungValueModel.DefaultValue, true, true),
            };

            // Optionalattribut
            //
            // InputControl
            var inputControlAttribute = CreateXAttribute("InputControl", buchungValueModel.InputControl.HasValue ? ((int)buchungValueModel.InputControl).ToString() : null, false);
            // InputControl is written as its integer enum value when set and left out when null.
            if (inputControlAttribute != null)
            {
                xZeBuchungValueAttributes.Add(inputControlAttribute);
            }

            // Hinzugefuegt in Version 2.0
            var xZeBuchungValueElements = new List<XElement>();
            // From 2.0 on, AnzeigeName is required and Sortierung is optional. Lookup entries are
            // added directly as ZEBuchungValueLookup children of this element, without a wrapping
            // list element.
            if (zeProfilVersion >= new Version("2.0"))
            {
                // Pflichtattribut
                var anzeigeNameAttribute = CreateXAttribute("AnzeigeName", buchungValueModel.AnzeigeName, true);
                // A null or blank AnzeigeName throws here, so a model that builds at 1.x can fail
                // once its version is raised to 2.0.
                xZeBuchungValueAttributes.Add(anzeigeNameAttribute);

                // Optionalattribut
                // Sortierung
                var sortierungAttribute = CreateXAttribute("Sortierung", buchungValueModel.Sortierung.HasValue ? buchungValueModel.Sortierung.ToString() : null, false);
                if (sortierungAttribute != null)
                {
                    xZeBuchungValueAttributes.Add(sortierungAttribute);
                }

                // ZEBuchungValueLookupList
                var zeBuchungValueLookupList = CreateZEBuchungValueLookupList(buchungValueModel, zeProfilVersion);
                // The lookup builder returns null when there are no lookups, so such a value has
                // no child elements.
                if (zeBuchungValueLookupList != null)
                {
                    xZeBuchungValueElements.AddRange(zeBuchungValueLookupList);
                }
            }

            // Hinzugefuegt in Version 10.0
            if (zeProfilVersion >= new Version("10.0"))
            {
                // Pflichtattribut
                if (!buchungValueModel.ScanOption.HasValue)
                {
                    // From 10.0 on, ScanOption is always written. A missing value is first set to
                    // ZEScanOptionEnum.None on the model itself, which changes the caller's
                    // object, and is then written as its integer value.
                    buchungValueModel.ScanOption = ZEScanOptionEnum.None;
                }

                var scanOptionAttribute = CreateXAttribute("ScanOption", ((int)buchungValueModel.ScanOption.Value).ToString(), false);
                xZeBuchungValueAttributes.Add(scanOptionAttribute);
            }

            // Hinzugefuegt in Version 11.0
            if (zeProfilVersion >= new Version("11.0"))
            {
                // Optionalattribut
                //
                // ValidationRegEx
                var validationRegExAttributeValue = buchungValueModel.ValidationRegEx == null ? null : buchungValueModel.ValidationRegEx.EncodeToBase64();
                // The attribute holds what EncodeToBase64 returns, not the raw pattern text. A
                // null pattern skips both the call and the attribute.
                var validationRegExAttribute = CreateXAttribute("ValidationRegEx", validationRegExAttributeValue, false);
                if (validationRegExAttribute != null)
                {
                    xZeBuchungValueAttributes.Add(validationRegExAttribute);
                }

                // ValidationErrorMsg
                var validationErrorMsgAttribute = CreateXAttribute("ValidationErrorMsg", buchungValueModel.ValidationErrorMsg, false);
                // ValidationErrorMsg and LookupName are copied as given whenever they are not
                // null.
                if (validationErrorMsgAttribute != null)
                {
                    xZeBuchungValueAttributes.Add(validationErrorMsgAttribute);
                }

                // LookupName
                var lookupNameAttribute = CreateXAttribute("LookupName", buchungValueModel.LookupName, false);
                if (lookupNameAttribute != null)
                {
                    xZeBuchungValueAttributes.Add(lookupNameAttribute);
                }
            }

            var xZEBuchungValue = new XElement("ZEBuchungValue", xZeBuchungValueAttributes, xZeBuchungValueElements);
            return xZEBuchungValue;
        }

        /// <summary>
        /// Builds the ZEBuchungValueLookup elements of one value as a plain list for the caller to
        /// add. It returns null below 2.0 or when the lookup array is null or empty. Entries are
        /// ordered by Key, then Sortierung, and gain attributes at 4.0, 6.0 and 11.0.
        /// </summary>
        private static List<XElement> CreateZEBuchungValueLookupList(ZEBuchungValueModel buchungValueModel, Version zeProfilVersion)
        {
            if (buchungValueModel == null)
            {
                throw new ArgumentNullException(nameof(buchungValueModel));
            }

            // ZEBuchungValueLookupList erst relevant ab Version 2.0
            if (zeProfilVersion < new Version("2.0"))
            {
                return null;
            }

            if (buchungValueModel.ZEBuchungValueLookupList == null || buchungValueModel.ZEBuchungValueLookupList.Length <= 0)
            {
                return null;
            }

            // Ordering by Key first means Sortierung only breaks ties between equal keys.
            var list = buchungValueModel.ZEBuchungValueLookupList.OrderBy(l => l.Key).ThenBy(l => l.Sortierung).ToList();

            var xLookups = new List<XElement>();
            foreach (var lookupModel in list)
            {
                // A null DisplayValue puts a null entry in this list, because CreateXAttribute
                // returns null for a missing optional value. XElement ignores null content, so the
                // attribute is simply absent. Kategorien is required, so every lookup needs a
                // non-empty category list.
                var xLookupAttributes = new List<XAttribute>
                {
                    // Pflichtattribut
                    CreateXAttribute("Key", lookupModel.Key, true),
                    // DisplayValue optional, wird aber immer empfohlen.
                    CreateXAttribute("DisplayValue", lookupModel.DisplayValue, false),
                    // Kategorien
                    CreateXAttribute("Kategorien", JoinStringList(lookupModel.Kategorien), true),
                };

                // Hinzugefuegt Version 4.0
                if (zeProfilVersion >= new Version("4.0"))
                {
                    // Sortierung
                    var xAttributeSortierung = CreateXAttribute("Sortierung", lookupModel.Sortierung?.ToString(), false);
                    // Sortierung, from 4.0 on, is written as text when set, so 5 becomes "5".
                    if (xAttributeSortierung != null)
                    {
                        xLookupAttributes.Add(xAttributeSortierung);
                    }
                }

                // Hinzugefuegt Version 6.0
                if (zeProfilVersion >= new Version("6.0"))
                {
                    // GiltVonDate
                    var xAttributeGiltVonDate = CreateXAttributeForDateTimeOffset("GiltVonDate", lookupModel.GiltVonDate, false);
                    // GiltVonDate and GiltBisDate, from 6.0 on, are converted to UTC and formatted
                    // by CreateXAttributeForDateTimeOffset; a null date omits its attribute.
                    if (xAttributeGiltVonDate != null)
                    {
                        xLookupAttributes.Add(xAttributeGiltVonDate);
                    }

                    // GiltBisDate
                    var xAttributeGiltBisDate = CreateXAttributeForDateTimeOffset("GiltBisDate", lookupModel.GiltBisDate, false);
                    if (xAttributeGiltBisDate != null)
                    {
                        xLookupAttributes.Add(xAttributeGiltBisDate);
                    }
                }

                // Hinzugefuegt Version 11.0
                if (zeProfilVersion >= new Version("11.0"))
                {
                    // ParentLookupName
                    var xAttributeParentLookupName = CreateXAttribute("ParentLookupName", lookupModel.ParentLookupName, false);
                    if (xAttributeParentLookupName != null)
                    {
                        xLookupAttributes.Add(xAttributeParentLookupName);
                    }

                    // ParentLookupKeys
                    var xAttributeParentLookupKeys = CreateXAttribute("ParentLookupKeys", JoinStringList(lookupModel.ParentLookupKeys), false);
                    // ParentLookupKeys are sorted and comma-joined like the other lists, so
                    // ["k2","k1"] becomes "k1,k2".
                    if (xAttributeParentLookupKeys != null)
                    {
                        xLookupAttributes.Add(xAttributeParentLookupKeys);
                    }
                }

                // Each lookup element has attributes only and no child content.
                xLookups.Add(new XElement("ZEBuchungValueLookup", xLookupAttributes));
            }

            return xLookups;
        }

        /// <summary>
        /// Central rule for every attribute the builder writes. The name must be non-blank. A
        /// required value must not be null and, unless isWhitespaceAllowed is true, must not be
        /// empty or whitespace. An optional null returns null so the caller can skip it, but an
        /// optional empty string is kept: ("Name", "", false) returns Name="".
        /// </summary>
        private static XAttribute CreateXAttribute(string xmlAttributeName, string xmlAttributeValue, bool isRequired, bool isWhitespaceAllowed = false)
        {
            if (string.IsNullOrWhiteSpace(xmlAttributeName))
            {
                throw new ArgumentNullException(nameof(xmlAttributeName));
            }

            if (isRequired)
            {
                // The failure is a plain Exception naming the attribute, such as
                // "MandantToken-Value null or empty.". No builder in this class catches it, so it
                // ends the whole build.
                if ((xmlAttributeValue == null) || ((!isWhitespaceAllowed) && string.IsNullOrWhiteSpace(xmlAttributeValue)))
                {
                    throw new Exception(xmlAttributeName + "-Value null or empty.");
                }
            }

            if (xmlAttributeValue == null)
            {
                return null;
            }

            return new XAttribute(xmlAttributeName, xmlAttributeValue);
        }

        /// <summary>
        /// Turns a nullable TimeSpan into an attribute. Null throws when required and returns null
        /// otherwise, and a value under 60 seconds throws. A valid value is written in TimeSpan's
        /// default format: 90 minutes becomes "01:30:00", and one day and two hours becomes
        /// "1.02:00:00".
        /// </summary>
        private static XAttribute CreateXAttributeForTimeSpanIntervall(string xmlAttributeName, TimeSpan? timeSpanValue, bool isRequired)
        {
            if (!timeSpanValue.HasValue)
            {
                if (isRequired)
                {
                    throw new ArgumentNullException(nameof(timeSpanValue));
                }

                return null;
            }

            // The bound compares total seconds, so 59.5 seconds fails while exactly 60 passes; any
            // negative span fails as well.
            var min = 60; // Min. 1 Min.
            /* Min-Wertpruefung. */
            if (timeSpanValue.Value.TotalSeconds < min)
            {
                throw new ArgumentOutOfRangeException($"{nameof(timeSpanValue)}: Min-Value is {min} seconds");
            }

            return CreateXAttribute(xmlAttributeName, timeSpanValue.Value.ToString(), isRequired);
        }

        /// <summary>
        /// Turns a nullable DateTimeOffset into an attribute. Null throws when required and returns
        /// null otherwise, and a set value is formatted with Consts.DateTimeFormatString under the
        /// invariant culture.
        /// </summary>
        private static XAttribute CreateXAttributeForDateTimeOffset(string xmlAttributeName, DateTimeOffset? dateTime, bool isRequired)
        {
            if (!dateTime.HasValue)
            {
                if (isRequired)
                {
                    throw new ArgumentNullException(nameof(dateTime));
                }

                return null;
            }

            // ToUniversalTime moves the value to offset zero, so 10:00 at +02:00 and 08:00 at
            // +00:00 give the same text.
            var xValue = dateTime.Value.ToUniversalTime().ToString(RENBETIX.Extensions.ZEProfil.XmlSchemas.Consts.DateTimeFormatString, CultureInfo.InvariantCulture);
            return CreateXAttribute(xmlAttributeName, xValue, isRequired);
        }

        #endregion ToXDocument

        #region AccoordingXmlSchema

        #region Document extrahieren

        /// <summary>
        /// Liest das Attribute Version der Datei.
        /// </summary>
        /// <param name="xDocument"></param>
        /// <returns>Attribute oder null</returns>
        public static XAttribute GetZEProfilVersionAttribute(XDocument xDocument)
        {
            // Reads the root ZEProfil element and its Version attribute. A missing root, a missing
            // attribute or a blank value each throws, so a returned attribute always has non-blank
            // text.
            var xAttributeVersion = GetXAttribute(GetXElementZEProfil(xDocument), xmlAttributeName: "Version", isRequired: true, isAllowedNullOrWhiteSpace: false);

            return xAttributeVersion;
        }

        /// <summary>
        /// Liest das Attribute Version der Element ZEMitarbeiterProfil
        /// </summary>
        /// <param name="xZEMitarbeiterProfil"></param>
        /// <returns>Attribute oder null</returns>
        public static XAttribute GetZEMitarbeiterProfilVersionAttribute(XElement xZEMitarbeiterProfil)
        {
            // Reads Version from a ZEMitarbeiterProfil element with the same rules; a null element
            // throws ArgumentNullException.
            var xAttributeVersion = GetXAttribute(xZEMitarbeiterProfil, xmlAttributeName: "Version", isRequired: true, isAllowedNullOrWhiteSpace: false);

            return xAttributeVersion;
        }

        /// <summary>
        /// Extrahiert das Element ZEProfil aus des XmlDocument.
        /// </summary>
        /// <param name="xDocument"></param>
        /// <returns>XElement</returns>
        /// <exception cref="Exception"></exception>
        public static XElement GetXElementZEProfil(XDocument xDocument)
        {
            // Only the document's root is searched, because XDocument.Element looks at direct
            // children. The name has no namespace, so a root element in an XML namespace is not
            // matched and the call throws.
            var xZeProfil = GetXElement(xDocument, "ZEProfil", true);

            return xZeProfil;
        }

        public static XElement GetXElementZEExportEinstellung(XElement xZeProfil)
        {
            var elementName = "ZEExportEinstellungen";
            // Only direct children of xZeProfil are searched. A missing element raises a plain
            // Exception with the element name.
            var xElementZeMitarbeiterProfil = xZeProfil.Element(elementName) ?? throw new Exception(elementName + "-Element nicht gefunden.");

            return xElementZeMitarbeiterProfil;
        }

        public static XElement GetXElementZEMitarbeiterProfil(XElement xZeProfil)
        {
            var elementName = "ZEMitarbeiterProfil";
            // The same direct-child lookup applies to ZEMitarbeiterProfil, which the builder
            // writes for every version, so its absence throws.
            var xElementZeMitarbeiterProfil = xZeProfil.Element(elementName) ?? throw new Exception(elementName + "-Element nicht gefunden.");

            return xElementZeMitarbeiterProfil;
        }

        /// <summary>
        /// Library fuer die Zeiterfassung ab Schemaversion 2.
        /// </summary>
        /// <param name="xZeProfil"></param>
        /// <returns>Element(_zeMitarbeitergruppen)</returns>
        /// <exception cref="Exception"></exception>
        public static XElement GetXElementZEMitarbeitergruppen(XElement xZeProfil)
        {
            // This lookup throws when ZEMitarbeitergruppen is missing. The builder writes that
            // element only for versions from 2.0 up to but not including 3.0, so the call fails on
            // a document it wrote for 3.0 or later.
            var elementName = "ZEMitarbeitergruppen";
            var xElementZeMitarbeitergruppen = xZeProfil.Element(elementName) ?? throw new Exception(elementName + "-Element nicht gefunden.");

            return xElementZeMitarbeitergruppen;
        }

        /// <summary>
        /// Library fuer die Zeiterfassung ab Schemaversion 15.
        /// </summary>
        /// <param name="xZeProfil"></param>
        /// <returns>Element(_zeCorporateDesign)</returns>
        public static XElement GetXElementZECorporateDesign(XElement xZeProfil)
        {
            var elementName = "ZECorporateDesign";
            // Unlike the getters above, a missing ZECorporateDesign returns null instead of
            // throwing. The builder writes it only from 15.0 on and only when the model has a
            // corporate design.
            var xElementZeCorporateDesign = xZeProfil.Element(elementName);

            return xElementZeCorporateDesign;
        }

        /// <summary>
        /// Library fuer die Zeiterfassung ab Schemaversion 15.
        /// </summary>
        /// <param name="xZeProfil"></param>
        /// <returns>Element(_zeCorporateIdentity)</returns>
        public static XElement GetXElementZECorporateIdentity(XElement xZeProfil)
        {
            var elementName = "ZECorporateIdentity";
            // ZECorporateIdentity is looked up the same optional way and returns null when absent.
            var xElementZeCorporateDesign = xZeProfil.Element(elementName);

            return xElementZeCorporateDesign;
        }

        /// <summary>
        /// Liest das gefragte Element aus des XmlDocument.
        /// </summary>
        /// <param name="xmlDocument"></param>
        /// <returns>XElement(xmlElementName)</returns>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="Exception"></exception>
        private static XElement GetXElement(XDocument xmlDocument, string xmlElementName, bool isRequired)
        {
            if (xmlDocument == null)
            {
                throw new ArgumentNullException(nameof(xmlDocument));
            }

            if (string.IsNullOrWhiteSpace(xmlElementName))
            {
                throw new ArgumentNullException(nameof(xmlElementName));
            }

            // The required check follows the argument checks, so a blank name is reported as
            // ArgumentNullException before the document is searched.
            var xElement = xmlDocument.Element(xmlElementName);
            if (isRequired && xElement == null)
            {
                throw new Exception(xmlElementName + "-Element nicht im XML-Dokument gefunden.");
            }

            return xElement;
        }

        #endregion Document extrahieren

        #region Element ZEProfil extrahieren

        /// <summary>
        /// Liest das XmlElement aus des XMlElement und prueft auf Null und Empty.
        /// </summary>
        /// <param name="xmlElement"></param>
        /// <param name="xmlElementName"></param>
        /// <param name="isRequired"></param>
        /// <param name="isAllowedNullOrWhiteSpace"></param>
        /// <returns>XmlElement(xmlElementName)</returns>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="Exception"></exception>
        public static XElement GetXElement(XElement xmlElement, string xmlElementName, bool isRequired, bool isAllowedNullOrWhiteSpace = true)
        {
            if (xmlElement == null)
            {
                throw new ArgumentNullException(nameof(xmlElement));
            }

            if (string.IsNullOrWhiteSpace(xmlElementName))
            {
                throw new ArgumentNullException(nameof(xmlElementName));
            }

            // Only direct children of xmlElement are searched, and the first one with that name is
            // returned.
            var xElement = xmlElement.Element(xmlElementName);
            if (isRequired && xElement == null)
            {
                throw new Exception(xmlElementName + "-Element nicht im XML-Dokument gefunden.");
            }

            // With isAllowedNullOrWhiteSpace false, the element's Value, which joins all its
            // descendant text, must hold non-blank text. An absent element fails this test too,
            // because its Value is read as null. Calling with isRequired false and
            // isAllowedNullOrWhiteSpace false therefore still throws for a missing element.
            if (!isAllowedNullOrWhiteSpace)
            {
                if (string.IsNullOrWhiteSpace(xElement?.Value))
                {
                    throw new Exception(xmlElementName + "-Element ist leer.");
                }
            }

            return xElement;
        }

        /// <summary>
        /// Liest das XmlAttribute aus des XmlElement und prueft auf Null und Empty.
        /// </summary>
        /// <param name="xmlElement"></param>
        /// <param name="xmlAttributeName"></param>
        /// <param name="isRequired"></param>
        /// <param name="isAllowedNullOrWhiteSpace"></param>
        /// <returns>XmlAttribute(xmlAttributeName)</returns>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="Exception"></exception>
        public static XAttribute GetXAttribute(XElement xmlElement, string xmlAttributeName, bool isRequired, bool isAllowedNullOrWhiteSpace = false)
        {
            if (xmlElement == null)
            {
                throw new ArgumentNullException(nameof(xmlElement));
            }

            if (string.IsNullOrWhiteSpace(xmlAttributeName))
            {
                throw new ArgumentNullException(nameof(xmlAttributeName));
            }

            var xAttribute = xmlElement.Attribute(xmlAttributeName);
            if (isRequired && xAttribute == null)
            {
                throw new Exception($"{xmlAttributeName}-Attribut nicht an {xmlElement.Name}-Element gefunden.");
            }

            // The blank check runs only when the attribute exists. An absent attribute with
            // isRequired false returns null, so such callers must handle null even though blank
            // values are rejected by default.
            if (xAttribute != null)
            {
                if (!isAllowedNullOrWhiteSpace)
                {
                    if (string.IsNullOrWhiteSpace(xAttribute.Value))
                    {
                        throw new Exception(xmlAttributeName + "-Attribut ist leer.");
                    }
                }
            }

            return xAttribute;
        }
        #endregion Element extrahieren
        #endregion AccoordingXmlSchema

        #region UserElement

        /// <summary>
        /// XElement User.
        /// </summary>
        /// <param name="zEUserModel"></param>
        /// <param name="zeProfilVersion"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        private static XElement CreateZEUserElement(ZEUserModel zEUserModel, Version zeProfilVersion)
        {
            // Writes one ZEUser with a required UserToken and, from 10.0 on, SecurityRoles as a
            // sorted, comma-joined list.
            if (zEUserModel == null)
            {
                throw new ArgumentNullException(nameof(zEUserModel));
            }

            var xUserAttributes = new List<XAttribute>();

            // A null or blank UserToken stops the build with "UserToken-Value null or empty.".
            var xAttributeUserToken = CreateXAttribute("UserToken", zEUserModel.UserToken, true);
            if (xAttributeUserToken != null)
            {
                xUserAttributes.Add(xAttributeUserToken);
            }

            // The version comes from zeProfilModel.Version, which CreateZEProfilElement has
            // already set: 10.0 writes SecurityRoles, 9.0 does not.
            if (zeProfilVersion.CompareTo(new Version("10.0")) >= 0)
            {
                // SecurityRoles                                                                =Optionalattribut
                var xAttributeMitarbeiter = CreateXAttribute("SecurityRoles", JoinStringList(zEUserModel.SecurityRoles), false);
                if (xAttributeMitarbeiter != null)
                {
                    xUserAttributes.Add(xAttributeMitarbeiter);
                }
            }

            var xZEUser = new XElement("ZEUser", xUserAttributes);
            return xZEUser;
        }

        /// <summary>
        /// XElement Personengruppe.
        /// </summary>
        /// <param name="zePersonengruppeModel"></param>
        private static XElement CreateZEPersonengruppeElement(ZEPersonengruppeModel zePersonengruppeModel)
        {
            // Writes ZEPersonengruppe with a required Name and two wrapper children, ZEUsers and
            // ZEPersonen. Each wrapper holds one element per token, sorted with the default string
            // comparer.
            if (zePersonengruppeModel == null)
            {
                throw new ArgumentNullException(nameof(zePersonengruppeModel));
            }

            var xAttributes = new List<XAttribute>();

            var xAttributeName = CreateXAttribute("Name", zePersonengruppeModel.Name, true);
            if (xAttributeName != null)
            {
                xAttributes.Add(xAttributeName);
            }

            var xPersonengruppe = new XElement("ZEPersonengruppe", xAttributes);

            // Each user token becomes a ZEUser with a required UserToken attribute, so a blank
            // token throws. An empty token list still writes an empty ZEUsers wrapper.
            var xUsers = zePersonengruppeModel.UserTokens.OrderBy(u => u).Select(u => new XElement("ZEUser", CreateXAttribute("UserToken", u, true))).ToArray();
            if (xUsers != null)
            {
                xPersonengruppe.Add(new XElement("ZEUsers", xUsers));
            }

            // Person tokens go into ZEPerson elements under the attribute name PersonenToken,
            // which differs from the PersonToken attribute on ZEMitarbeiter. An empty list writes
            // an empty ZEPersonen wrapper.
            var xPersonen = zePersonengruppeModel.PersonTokens.OrderBy(u => u).Select(u => new XElement("ZEPerson", CreateXAttribute("PersonenToken", u, true))).ToArray();
            if (xPersonen != null)
            {
                xPersonengruppe.Add(new XElement("ZEPersonen", xPersonen));
            }

            return xPersonengruppe;
        }

        /// <summary>
        /// Library fuer die Zeiterfassung.
        /// </summary>
        /// <param name="zEProfilModel"></param>
        /// <returns>Element(_zePersonengruppen)</returns>
        /// <exception cref="ArgumentNullException"></exception>
        private static XElement CreateZEPersonengruppeListElement(ZEProfilModel zEProfilModel)
        {
            // Builds ZEPersonengruppen from the profile's groups, ordered by Name. A null list
            // throws, and an empty list yields an empty element.
            if (zEProfilModel == null)
            {
                throw new ArgumentNullException(nameof(zEProfilModel));
            }

            if (zEProfilModel.ZEPersonengruppen == null)
            {
                throw new ArgumentNullException(nameof(zEProfilModel.ZEPersonengruppen));
            }

            var zePersonengruppen = new XElement("ZEPersonengruppen");

            if (zEProfilModel.ZEPersonengruppen == null || zEProfilModel.ZEPersonengruppen.Count <= 0)
            {
                return zePersonengruppen;
            }

            var personengruppen = zEProfilModel.ZEPersonengruppen.OrderBy(p => p.Name).ToList();
            foreach (var personengruppe in personengruppen)
            {
                var zePersonengruppe = CreateZEPersonengruppeElement(personengruppe);
                if (zePersonengruppe != null)
                {
                    zePersonengruppen.Add(zePersonengruppe);
                }
            }

            return zePersonengruppen;
        }

        /// <summary>
        /// Library fuer die Zeiterfassung.
        /// </summary>
        /// <param name="zeProfilModel"></param>
        /// <returns>Element(_zeUsers)</returns>
        /// <exception cref="ArgumentNullException"></exception>
        private static XElement CreateZEUserListElement(ZEProfilModel zeProfilModel)
        {
            // Builds ZEUsers from the profile's users, ordered by UserToken, and passes the
            // profile version so each user can carry SecurityRoles from 10.0 on. A null list
            // throws, and an empty list gives an empty ZEUsers element.
            if (zeProfilModel == null)
            {
                throw new ArgumentNullException(nameof(zeProfilModel));
            }

            if (zeProfilModel.ZEUsers == null)
            {
                throw new ArgumentNullException(nameof(zeProfilModel.ZEUsers));
            }

            var zeUserList = new XElement("ZEUsers");

            if ((zeProfilModel.ZEUsers != null) && (zeProfilModel.ZEUsers.Count > 0))
            {
                var users = zeProfilModel.ZEUsers.OrderBy(u => u.UserToken).ToList();
                var zeUsers = new List<XElement>();
                foreach (var user in users)
                {
                    var zeUser = CreateZEUserElement(user, zeProfilModel.Version);
                    if (zeUser != null)
                    {
                        zeUsers.Add(zeUser);
                    }
                }

                // Adding the list adds each element in it as a child, keeping the sorted order.
                zeUserList.Add(zeUsers);
            }

            return zeUserList;
        }

        #endregion UserElement

        #region ZEMitarbeitergruppenElement

        /// <summary>
        /// Library zeMitarbeiterliste fuer die Zeiterfassung.
        /// abgesetzt ab Schemaversion 3.
        /// </summary>
        /// <param name="zEProfilModel"></param>
        /// <returns>Element(_zeMitarbeitergruppen)</returns>
        /// <exception cref="ArgumentNullException"></exception>
        private static XElement CreateZEMitarbeitergruppeListElement(ZEProfilModel zEProfilModel)
        {
            // Only the model argument is checked. The returned ZEMitarbeitergruppen element is
            // always empty and reads no data from the model.
            if (zEProfilModel == null)
            {
                throw new ArgumentNullException(nameof(zEProfilModel));
            }

            return new XElement("ZEMitarbeitergruppen");
        }

        #endregion ZEMitarbeitergruppenElement

        #region AutomatikmodusElement

        /// <summary>
        /// Library zeAutomatikmodusList.
        /// Automatik-Clockings.
        /// </summary>
        /// <param name="zeProfilModel"></param>
        /// <returns>Element(_zeAutomatikmodusList)</returns>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="Exception"></exception>
        private static XElement CreateZEAutomatikmodusListElement(ZEProfilModel zeProfilModel)
        {
            // Builds ZEAutomatikmodusList ordered by Automatikmodus, then by ZeitVon. A null model
            // list throws, and an empty one gives an empty element.
            if (zeProfilModel == null)
            {
                throw new ArgumentNullException(nameof(zeProfilModel));
            }

            if (zeProfilModel.ZEAutomatikmodusList == null)
            {
                throw new ArgumentNullException(nameof(zeProfilModel.ZEAutomatikmodusList));
            }

            var xZEAutomatikmodusList = new XElement("ZEAutomatikmodusList");
            if ((zeProfilModel.ZEAutomatikmodusList != null) && (zeProfilModel.ZEAutomatikmodusList.Count > 0))
            {
                // ZeitVon is ordered as a string, not as a parsed time, so the order follows the
                // characters of the stored text.
                var zEAutomatikmodusList = zeProfilModel.ZEAutomatikmodusList.OrderBy(z => z.Automatikmodus).ThenBy(z => z.ZeitVon).ToList();
                var xElements = new List<XElement>();
                foreach (var automatikmodus in zEAutomatikmodusList)
                {
                    var xElement = CreateZEAutomatikmodusElement(automatikmodus);
                    if (xElement != null)
                    {
                        xElements.Add(xElement);
                    }
                }
                xZEAutomatikmodusList.Add(xElements);
            }
            return xZEAutomatikmodusList;
        }

        /// <summary>
        /// Writes one ZEAutomatikmodus with the integer mode and the ZeitVon and ZeitBis text as
        /// given. VoreinstellungAktion is required only for TIME_BOOKING.
        /// </summary>
        private static XElement CreateZEAutomatikmodusElement(ZEAutomatikmodusModel zEAutomatikmodusModel)
        {
            if (zEAutomatikmodusModel == null)
            {
                throw new ArgumentNullException(nameof(zEAutomatikmodusModel));
            }

            var xAttributes = new List<XAttribute>();

            // Automatikmodus                                                                   =Attribute muss gegeben sein
            var xAutomatikmodus = CreateXAttribute("Automatikmodus", ((int)zEAutomatikmodusModel.Automatikmodus).ToString(), true);
            xAttributes.Add(xAutomatikmodus);

            // ZeitVon / ZeitBis                                                                =Attribute muss gegeben sein
            var xZeitformat = Consts.TimeFormatString;
            // Both times are parsed with Consts.TimeFormatString under the invariant culture only
            // to check them. A null value or one that does not match the format throws
            // FormatException, and the original strings, not the parsed values, are written.
            if (!DateTimeOffset.TryParseExact(zEAutomatikmodusModel.ZeitVon, xZeitformat, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out var xZeitVon))
            {
                throw new FormatException("Format ungueltig. Automatikmodus ZeitVon");
            }
            if (!DateTimeOffset.TryParseExact(zEAutomatikmodusModel.ZeitBis, xZeitformat, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out var xZeitBis))
            {
                throw new FormatException("Format ungueltig. Automatikmodus ZeitBis");
            }
            // Only a ZeitVon later than ZeitBis is rejected, so equal times pass. Both values are
            // parsed with the same format and style, so they are compared on the same basis.
            if (xZeitVon.CompareTo(xZeitBis) > 0)
            {
                throw new Exception("Automatikmodus ZeitVon spaeter als ZeitBis");
            }

            var xZeitVonAttribute = CreateXAttribute("ZeitVon", zEAutomatikmodusModel.ZeitVon, true);
            xAttributes.Add(xZeitVonAttribute);
            var xZeitBisAttribute = CreateXAttribute("ZeitBis", zEAutomatikmodusModel.ZeitBis, true);
            xAttributes.Add(xZeitBisAttribute);

            // VoreinstellungAktion                                                             =Attribute muss nur gegeben sein, wenn Automatikmodus Zeitbuchung ist.
            var xIsRequired = zEAutomatikmodusModel.Automatikmodus == ZEAutomatikmodusEnum.TIME_BOOKING;
            // For TIME_BOOKING, a null or blank VoreinstellungAktion throws. For other modes, null
            // omits the attribute and any other string is written.
            var xVoreinstellungAktionAttribute = CreateXAttribute("VoreinstellungAktion", zEAutomatikmodusModel.VoreinstellungAktion, xIsRequired);
            if (xVoreinstellungAktionAttribute != null)
            {
                xAttributes.Add(xVoreinstellungAktionAttribute);
            }

            var xElementZEAutomatikmodus = new XElement("ZEAutomatikmodus", xAttributes);
            return xElementZEAutomatikmodus;
        }

        #endregion AutomatikmodusElement

        /// <summary>
        /// Writes ZEBuchungslogikFolgeaktion with required LastBookingMaxAgeMinutes and Folgeaktion
        /// attributes and an optional, comma-joined FolgeaktionenUnerwartet.
        /// </summary>
        private static XElement CreateZEBuchungslogikFolgeaktionElement(ZEBuchungslogikFolgeaktionModel folgeaktionModel)
        {
            if (folgeaktionModel == null)
            {
                throw new ArgumentNullException(nameof(folgeaktionModel));
            }

            // When FolgeaktionenUnerwartet is null, CreateXAttribute puts a null entry in this
            // list. XElement ignores null content, so the attribute is simply absent.
            var xAttributes = new List<XAttribute>()
            {
                CreateXAttribute("LastBookingMaxAgeMinutes", folgeaktionModel.LastBookingMaxAgeMinutes.ToString(), true),
                CreateXAttribute("Folgeaktion", folgeaktionModel.Folgeaktion, true),
                CreateXAttribute("FolgeaktionenUnerwartet", JoinStringList(folgeaktionModel.FolgeaktionenUnerwartet), false),
            };

            var xElementZEBuchungslogikFolgeaktion = new XElement("ZEBuchungslogikFolgeaktion", xAttributes);

            return xElementZEBuchungslogikFolgeaktion;
        }

        /// <summary>
        /// Writes ZEOrtList with one ZEOrt per place in input order; unlike the other lists it is
        /// not sorted. A null list returns null, so the caller omits the element, and an empty list
        /// gives an empty element.
        /// </summary>
        private static XElement CreateZEOrtListElement(ZEProfilModel zeProfilModel)
        {
            if (zeProfilModel == null)
            {
                throw new ArgumentNullException(nameof(zeProfilModel));
            }

            if (zeProfilModel.ZEOrtList == null)
            {
                return null;
            }

            var xZEOrtList = new XElement("ZEOrtList");

            var xList = new List<XElement>();
            foreach (var ort in zeProfilModel.ZEOrtList)
            {
                // Latitude and Longitude use the invariant culture, so the decimal separator is a
                // dot: 48.5 stays "48.5" even under a culture that writes "48,5". All four
                // attributes are required, so Name must be non-blank.
                var xZEOrt = new List<XAttribute>
                {
                    CreateXAttribute("Name", ort.Name, true),
                    CreateXAttribute("RadiusMeter", ort.RadiusMeter.ToString(), true),
                    CreateXAttribute("Latitude", ort.Latitude.ToString(CultureInfo.InvariantCulture), true),
                    CreateXAttribute("Longitude", ort.Longitude.ToString(CultureInfo.InvariantCulture), true),
                };

                xList.Add(new XElement("ZEOrt", xZEOrt));
            }

            xZEOrtList.Add(xList);

            return xZEOrtList;
        }

        /// <summary>
        /// Returns null when the model has no corporate design. Otherwise IsActivated is required
        /// and lower-cased, and a null colour is left out because XElement ignores null entries in
        /// the list.
        /// </summary>
        private static XElement CreateZECorporateDesignElement(ZEProfilModel zeProfilModel)
        {
            if (zeProfilModel == null)
            {
                throw new ArgumentNullException(nameof(zeProfilModel));
            }

            if (zeProfilModel.CorporateDesign == null)
            {
                return null;
            }

            var xZECorporateDesign = new XElement("ZECorporateDesign");

            var xAttributes = new List<XAttribute>
            {
                CreateXAttribute("IsActivated", zeProfilModel.CorporateDesign.IsActivated.ToString().ToLower(), true),
                CreateXAttribute("PrimaryColor", zeProfilModel.CorporateDesign.PrimaryColor, false),
                CreateXAttribute("SecondaryColor", zeProfilModel.CorporateDesign.SecondaryColor, false),
            };

            xZECorporateDesign.Add(xAttributes);

            return xZECorporateDesign;
        }

        /// <summary>
        /// Follows the corporate design pattern: a null model object returns null, IsActivated is
        /// always written, and the two logo strings are copied as given when set.
        /// </summary>
        private static XElement CreateZECorporateIdentityElement(ZEProfilModel zeProfilModel)
        {
            if (zeProfilModel == null)
            {
                throw new ArgumentNullException(nameof(zeProfilModel));
            }

            if (zeProfilModel.CorporateIdentity == null)
            {
                return null;
            }

            var xZECorporateIdentity = new XElement("ZECorporateIdentity");

            var xAttributes = new List<XAttribute>
            {
                CreateXAttribute("IsActivated", zeProfilModel.CorporateIdentity.IsActivated.ToString().ToLower(), true),
                CreateXAttribute("LogoPortalBase64", zeProfilModel.CorporateIdentity.LogoPortalBase64, false),
                CreateXAttribute("LogoKaroBase64", zeProfilModel.CorporateIdentity.LogoKaroBase64, false),
            };

            xZECorporateIdentity.Add(xAttributes);

            return xZECorporateIdentity;
        }
    }
}
