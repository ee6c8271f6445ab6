/*
 * Builds an in-memory ZEProfilModel from an XDocument whose ZEProfil root is read attribute by
 * attribute and child section by XPath. CreateZEProfilModel is the only public entry. It parses
 * the root Version first and hands it down to the booking-action and automatic-mode builders, and
 * members are added, skipped or renamed once that version reaches 2.0, 5.0, 7.0, 10.0 or 11.0. The
 * ZEMitarbeiterProfil child carries a Version of its own, and only the employee builders see it.
 * Helpers at the end turn attribute text into enums, nullable numbers, booleans, date values and
 * comma lists, and any parse or validation failure throws out of the whole build.
 */
namespace RENBETIX.Extensions.ZEProfil.Services
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Xml.Linq;
    using System.Xml.XPath;
    using RENBETIX.Extensions.ZEProfil.Abstracts.Enums;
    using RENBETIX.Extensions.ZEProfil.Abstracts.Models;
    using RENBETIX.Extensions.ZEProfil.Extensions;
    using RENBETIX.Extensions.ZEProfil.XmlSchemas;

    /// <summary>
    /// Declares no fields, so each call works only on the XML passed in and on objects it creates
    /// itself, and two calls on the same document build two separate model trees.
    /// </summary>
    public static class ProfilModelFactoryService
    {
        /// <summary>
        /// Erstellt aus einem Server-ZeProfil-XML-Dokument ein ZEProfilModel-Objekt.
        /// </summary>
        /// <param name="xDocument">Ein mit ProfilXmlFactoryService.ParseXDocument(mitarbeiterprofilXmlContent) erstelltes XDocument-Objekt.</param>
        /// <returns>ZEProfilModel</returns>
        public static ZEProfilModel CreateZEProfilModel(XDocument xDocument)
        {
            // Rejects a null document up front. Version.Parse needs at least major.minor, so a
            // root Version of "5" throws ArgumentException while "5.0" and "5.0.1" parse, and no
            // model is created in either failure case.
            if (xDocument == null)
            {
                throw new ArgumentNullException(nameof(xDocument));
            }

            // ZEProfil
            var xZeProfil = ProfilXmlFactoryService.GetXElementZEProfil(xDocument);

            // ZEProfil/Version
            var version = Version.Parse(ProfilXmlFactoryService.GetXAttribute(xZeProfil, "Version", true).Value);

            // Members are assigned in written order and the list builders run inside this
            // initializer, so the first failure anywhere (a non-boolean BookingRepeatedWarning, an
            // undefined enum integer, an unreadable RadiusMeter deep in ZEOrtList) leaves no model
            // at all. BookingWildCardMode, BookingRepeatedWarning and MandantToken are requested
            // as required. The optional numeric attributes become null when absent or blank but
            // throw on text such as "abc", because ParseNullableInt uses int.Parse.
            // TeamerfassungErlaubt falls back to false when missing, while
            // PinIdentifikationPrimary stays null.
            var zeProfil = new ZEProfilModel
            {
                BookingWildCardMode = EnumParseExact<ZEBookingWildCardModeEnum>("BookingWildCardMode", xZeProfil, true), // ZEProfil/BookingWildCardMode
                Version = version, // ZEProfil/Version
                BookingRepeatedWarning = bool.Parse(ProfilXmlFactoryService.GetXAttribute(xZeProfil, "BookingRepeatedWarning", true).Value), // ZEProfil/BookingRepeatedWarning
                MandantToken = ProfilXmlFactoryService.GetXAttribute(xZeProfil, "MandantToken", true).Value, // ZEProfil/MandantToken
                BookingWildCardCategory = ProfilXmlFactoryService.GetXAttribute(xZeProfil, "BookingWildCardCategory", false, true)?.Value, // ZEProfil/BookingWildCardCategory
                BookingOkSeconds = ParseNullableInt(ProfilXmlFactoryService.GetXAttribute(xZeProfil, "BookingOkSeconds", false, true)?.Value), // ZEProfil/BookingOkSeconds
                BookingRepeatedPreventSeconds = ParseNullableInt(ProfilXmlFactoryService.GetXAttribute(xZeProfil, "BookingRepeatedPreventSeconds", false, true)?.Value), // ZEProfil/BookingRepeatedPreventSeconds
                ZEBuchungAktionList = CreateZEBuchungAktionList(xZeProfil, version), // ZEProfil/ZEBuchungAktionList
                ZEMitarbeiterProfil = CreateZEMitarbeiterProfilModel(xZeProfil), // ZEProfil/ZEMitarbeiterProfil
                ZEExportEinstellungen = CreateZEExportEinstellung(xZeProfil), // ZEProfil/ZEExportEinstellungen
                ZEPersonengruppen = CreateZEPersonengruppeList(xZeProfil), // ZEProfil/ZEPersonengruppen
                ZEUsers = CreateZEUserList(xZeProfil), // ZEProfil/ZEUsers
                ZEAutomatikmodusList = CreateZEAutomatikmodusList(xZeProfil, version), // ZEProfil/ZEAutomatikmodusList
                ZEOrtList = CreateZEOrtList(xZeProfil), // ZEProfil/ZEOrtList
                TeamerfassungErlaubt = ParseNullableBool(ProfilXmlFactoryService.GetXAttribute(xZeProfil, "TeamerfassungErlaubt", false, false)?.Value).GetValueOrDefault(), // ZEProfil/TeamerfassungErlaubt
                Name = ProfilXmlFactoryService.GetXAttribute(xZeProfil, "Name", false, false)?.Value, // ZEProfil/Name
                Standort = ProfilXmlFactoryService.GetXAttribute(xZeProfil, "Standort", false, false)?.Value, // ZEProfil/Standort
                ServerZeitzone = ProfilXmlFactoryService.GetXAttribute(xZeProfil, "ServerZeitzone", false, false)?.Value, // ZEProfil/ServerZeitzone
                DisplayLanguage = ProfilXmlFactoryService.GetXAttribute(xZeProfil, "DisplayLanguage", false, false)?.Value, // ZEProfil/DisplayLanguage
                HomeDisplayMessage = ProfilXmlFactoryService.GetXAttribute(xZeProfil, "HomeDisplayMessage", false, false)?.Value, // ZEProfil/HomeDisplayMessage
                PinIdentifikationMinLength = ParseNullableInt(ProfilXmlFactoryService.GetXAttribute(xZeProfil, "PinIdentifikationMinLength", false, false)?.Value), // ZEProfil/PinIdentifikationMinLength,
                PinIdentifikationMaxLength = ParseNullableInt(ProfilXmlFactoryService.GetXAttribute(xZeProfil, "PinIdentifikationMaxLength", false, false)?.Value), // ZEProfil/PinIdentifikationMaxLength,
                PinIdentifikationPrimary = ParseNullableBool(ProfilXmlFactoryService.GetXAttribute(xZeProfil, "PinIdentifikationPrimary", false, false)?.Value), // ZEProfil/PinIdentifikationPrimary,
                CorporateDesign = CreateZECorporateDesignModel(xZeProfil), // ZEProfil/CorporateDesign
                CorporateIdentity = CreateZECorporateIdentityModel(xZeProfil) // ZEProfil/CorporateIdentity
            };

            // ZEProfil/Identifikationsmodus
            if (version.CompareTo(new Version("5.0")) >= 0)
            {
                // Profiles at 5.0 or later must carry Identifikationsmodus as a defined enum
                // integer. Version compares component by component, so "5.0.1" and "10.0" qualify
                // and "4.9" does not, whereas an ordinal string comparison would place "10.0"
                // before "5.0".
                zeProfil.Identifikationsmodus = EnumParseExact<ZEIdentifikationsmodusEnum>("Identifikationsmodus", xZeProfil, true);
            }
            else
            {
                // Below 5.0 the attribute is neither read nor validated, even if the XML contains
                // one, and the model explicitly gets null.
                zeProfil.Identifikationsmodus = null;
            }

            return zeProfil;
        }

        /// <summary>
        /// Erstellt aus einem ZEProfil-XmlElement ein ZEMitarbeiterProfilModel-Objekt.
        /// </summary>
        /// <param name="xZeProfil">
        /// Der Wert von ProfilXmlFactoryService.GetXElementZEProfil(xDocument) Objekt aus CreateZEProfilModel() Methode.
        /// </param>
        /// <returns>ZEMitarbeiterProfilModel</returns>
        private static ZEMitarbeiterProfilModel CreateZEMitarbeiterProfilModel(XElement xZeProfil)
        {
            // Reads the ZEMitarbeiterProfil child and its own Version, which is parsed separately
            // and can differ from the root profile's Version. That inner Version, not the root
            // one, decides the ZEIdentmedium rule applied to each employee.
            if (xZeProfil == null)
            {
                throw new ArgumentNullException(nameof(xZeProfil));
            }

            // ZEMitarbeiterProfil
            var xZeMitarbeiterProfil = ProfilXmlFactoryService.GetXElementZEMitarbeiterProfil(xZeProfil);

            // ZEMitarbeiterProfil/Version
            var version = Version.Parse(ProfilXmlFactoryService.GetXAttribute(xZeMitarbeiterProfil, "Version", true).Value);

            // PersonAnzeigeDisplayPattern is optional and stays null when absent. ZEMitarbeiter
            // receives one model per direct ZEMitarbeiter child, in document order.
            var zeMitarbeiterProfil = new ZEMitarbeiterProfilModel
            {
                // ZEMitarbeiterProfil/Version
                Version = version,

                // ZEMitarbeiterProfil/PersonAnzeigeDisplayPattern
                PersonAnzeigeDisplayPattern = ProfilXmlFactoryService.GetXAttribute(xZeMitarbeiterProfil, "PersonAnzeigeDisplayPattern", false, true)?.Value,

                // ZEMitarbeiterProfil/ZEMitarbeiter
                ZEMitarbeiter = CreateZEMitarbeiterList(xZeMitarbeiterProfil, version),
            };

            return zeMitarbeiterProfil;
        }

        /// <summary>
        /// Erstellt aus einem ZEProfil-XmlElement eine Liste von ZEBuchungAktionModel-Objekten.
        /// </summary>
        /// <param name="xZeProfil">
        /// Der Wert von ProfilXmlFactoryService.GetXElementZEProfil(xDocument) Objekt aus CreateZEProfilModel() Methode.
        /// </param>
        /// <param name="zeProfilVersion">Die Profilversion.</param>
        /// <returns>List&lt;ZEBuchungAktionModel&gt;</returns>
        private static List<ZEBuchungAktionModel> CreateZEBuchungAktionList(XElement xZeProfil, Version zeProfilVersion)
        {
            // Turns every ZEBuchungAktionList/ZEBuchungAktion element under the root into a model,
            // keeping document order, and a profile without such elements yields an empty list
            // rather than null. Each action's value list is built with this same root Version, so
            // the version-gated value members follow the root profile.
            if (xZeProfil == null)
            {
                throw new ArgumentNullException(nameof(xZeProfil));
            }

            if (zeProfilVersion == null)
            {
                throw new ArgumentNullException(nameof(zeProfilVersion));
            }

            var zeBuchungAktionList = new List<ZEBuchungAktionModel>();

            // ZEProfil/ZEBuchungAktionList/ZEBuchungAktion
            var xZeBuchungAktionList = xZeProfil.XPathSelectElements("./ZEBuchungAktionList/ZEBuchungAktion");

            if (xZeBuchungAktionList != null)
            {
                // ZEProfil 2.0 Unique
                var xKategorieAttributName = "Kategorie";
                // The category attribute name depends on the version: a profile at "1.9" is read
                // from Kategorie, one at "2.0" or later from Kategorien. Either way the value is
                // requested as required and split on commas, so "A,B" becomes two entries.
                if (zeProfilVersion.CompareTo(new Version("2.0")) >= 0)
                {
                    xKategorieAttributName = "Kategorien";
                }

                foreach (var xZeBuchungAktion in xZeBuchungAktionList)
                {
                    // AnzeigeName, Name, Type and the category attribute are requested as
                    // required. The three Sortierung attributes use int.TryParse, so a missing or
                    // non-numeric value such as "x" becomes null instead of failing.
                    // NurAnErlaubtenOrten accepts only true or false in any letter case, and "1"
                    // or a missing attribute gives false. BuchungslogikStandardaktion uses a
                    // nullable enum, so it is null when absent but still throws when present and
                    // not a defined integer.
                    var zeBuchungAktion = new ZEBuchungAktionModel
                    {
                        // ZEProfil/ZEBuchungAktionList/ZEBuchungAktion/AnzeigeName
                        AnzeigeName = ProfilXmlFactoryService.GetXAttribute(xZeBuchungAktion, "AnzeigeName", true).Value,

                        // ZEProfil/ZEBuchungAktionList/ZEBuchungAktion/Name
                        Name = ProfilXmlFactoryService.GetXAttribute(xZeBuchungAktion, "Name", true).Value,

                        // ZEProfil/ZEBuchungAktionList/ZEBuchungAktion/Type
                        Type = ProfilXmlFactoryService.GetXAttribute(xZeBuchungAktion, "Type", true).Value,

                        // ZEProfil/ZEBuchungAktionList/ZEBuchungAktion/Kategorie(n)
                        Kategorien = SplitStringToList(ProfilXmlFactoryService.GetXAttribute(xZeBuchungAktion, xKategorieAttributName, true).Value),

                        // ZEProfil/ZEBuchungAktionList/ZEBuchungAktion/IconId
                        IconId = ProfilXmlFactoryService.GetXAttribute(xZeBuchungAktion, "IconId", false)?.Value,

                        // ZEProfil/ZEBuchungAktionList/ZEBuchungAktion/Sortierung
                        Sortierung = int.TryParse(ProfilXmlFactoryService.GetXAttribute(xZeBuchungAktion, "Sortierung", false)?.Value, out var parseInt)
                            ? parseInt
                            : (int?)null,

                        // ZEProfil/ZEBuchungAktionList/ZEBuchungAktion/SortierungSpalte
                        SortierungSpalte = int.TryParse(ProfilXmlFactoryService.GetXAttribute(xZeBuchungAktion, "SortierungSpalte", false)?.Value, out var parseInt1)
                            ? parseInt1
                            : (int?)null,

                        // ZEProfil/ZEBuchungAktionList/ZEBuchungAktion/SortierungZeile
                        SortierungZeile = int.TryParse(ProfilXmlFactoryService.GetXAttribute(xZeBuchungAktion, "SortierungZeile", false)?.Value, out var parseInt2)
                            ? parseInt2
                            : (int?)null,

                        // ZEProfil/ZEBuchungAktionList/ZEBuchungAktion/NurAnErlaubtenOrten
                        NurAnErlaubtenOrten = bool.TryParse(ProfilXmlFactoryService.GetXAttribute(xZeBuchungAktion, "NurAnErlaubtenOrten", false)?.Value, out var parseOk) ? parseOk : false,

                        // ZEProfil/ZEBuchungAktionList/ZEBuchungAktion/BuchungslogikStandardaktion
                        BuchungslogikStandardaktion = EnumParseExact<ZEBuchungslogikDefaultAktionEnum?>("BuchungslogikStandardaktion", xZeBuchungAktion),

                        // ZEProfil/ZEBuchungAktionList/ZEBuchungAktion/ZEBuchungslogikFolgeaktion
                        ZEBuchungslogikFolgeaktion = CreateZEBuchungslogikFolgeaktionElement(xZeBuchungAktion),

                        // ZEProfil/ZEBuchungAktionList/ZEBuchungAktion/ZEBuchungValueList
                        ZEBuchungValueList = CreateZEBuchungValueList(xZeBuchungAktion, zeProfilVersion),
                    };

                    // Actions are appended in the order XPath yields them, which is document
                    // order, so list position mirrors the XML.
                    zeBuchungAktionList.Add(zeBuchungAktion);
                }
            }

            return zeBuchungAktionList;
        }

        /// <summary>
        /// Erstellt aus einem ZEBuchungAktion-XmlElement eine Liste von ZEBuchungValueModel-Objekten.
        /// </summary>
        /// <param name="xZeBuchungAktion">
        /// Der Wert von ProfilXmlFactoryService.GetXElementZEProfil(xDocument)/ZEBuchungAktionList/ZEBuchungAktion Objekt aus CreateZEBuchungAktionList() Methode.
        /// </param>
        /// <param name="zeProfilVersion">Die Profilversion.</param>
        /// <returns>List&lt;ZEBuchungValueModel&gt;</returns>
        private static List<ZEBuchungValueModel> CreateZEBuchungValueList(XElement xZeBuchungAktion, Version zeProfilVersion)
        {
            // Maps each ZEBuchungValueList/ZEBuchungValue child of one action to a model, then
            // fills extra members in three version tiers. The tiers are checked independently and
            // add up, so an 11.0 profile gets every tier while a 1.x profile gets only the four
            // base members set in the initializer.
            if (xZeBuchungAktion == null)
            {
                throw new ArgumentNullException(nameof(xZeBuchungAktion));
            }

            var zeBuchungValueList = new List<ZEBuchungValueModel>();

            // ZEProfil/ZEBuchungAktionList/ZEBuchungAktion/ZEBuchungValueList/ZEBuchungValue
            var xZeBuchungValueList = xZeBuchungAktion.XPathSelectElements("./ZEBuchungValueList/ZEBuchungValue");

            if (xZeBuchungValueList != null)
            {
                foreach (var xZeBuchungValue in xZeBuchungValueList)
                {
                    // Use, Name and DefaultValue are requested as required for every version, and
                    // Use must be the integer of a defined ZEBuchungValueUseEnum member.
                    // InputControl is a nullable enum and stays null when the attribute is absent
                    // or blank.
                    var zeBuchungValue = new ZEBuchungValueModel
                    {
                        // ZEProfil/ZEBuchungAktionList/ZEBuchungAktion/ZEBuchungValueList/ZEBuchungValue/Use
                        Use = EnumParseExact<ZEBuchungValueUseEnum>("Use", xZeBuchungValue, true),

                        // ZEProfil/ZEBuchungAktionList/ZEBuchungAktion/ZEBuchungValueList/ZEBuchungValue/Name
                        Name = ProfilXmlFactoryService.GetXAttribute(xZeBuchungValue, "Name", true).Value,

                        // ZEProfil/ZEBuchungAktionList/ZEBuchungAktion/ZEBuchungValueList/ZEBuchungValue/DefaultValue
                        DefaultValue = ProfilXmlFactoryService.GetXAttribute(xZeBuchungValue, "DefaultValue", true, true).Value,

                        // ZEProfil/ZEBuchungAktionList/ZEBuchungAktion/ZEBuchungValueList/ZEBuchungValue/InputControl
                        InputControl = EnumParseExact<ZEBuchungValueInputControlEnum?>("InputControl", xZeBuchungValue)
                    };

                    // From 2.0 on, a value needs an AnzeigeName, may carry a Sortierung
                    // (non-numeric text becomes null) and gets its lookup entries. Below 2.0 these
                    // members keep their model defaults and any ZEBuchungValueLookup children are
                    // not read.
                    if (zeProfilVersion >= new Version("2.0"))
                    {
                        // ZEProfil/ZEBuchungAktionList/ZEBuchungAktion/ZEBuchungValueList/ZEBuchungValue/AnzeigeName
                        zeBuchungValue.AnzeigeName = ProfilXmlFactoryService.GetXAttribute(xZeBuchungValue, "AnzeigeName", true).Value;

                        // ZEProfil/ZEBuchungAktionList/ZEBuchungAktion/ZEBuchungValueList/ZEBuchungValue/Sortierung
                        zeBuchungValue.Sortierung = int.TryParse(ProfilXmlFactoryService.GetXAttribute(xZeBuchungValue, "Sortierung", false)?.Value, out var parsedSortierung)
                            ? parsedSortierung
                            : (int?)null;

                        // ZEProfil/ZEBuchungAktionList/ZEBuchungAktion/ZEBuchungValueList/ZEBuchungValue/ZEBuchungValueLookupList
                        zeBuchungValue.ZEBuchungValueLookupList = CreateZEBuchungValueLookupList(xZeBuchungValue, zeProfilVersion);
                    }

                    // From 10.0 on, ScanOption is required and validated as an enum integer. A
                    // version of "9.5" takes the else branch even though "10.0" sorts before it as
                    // text, because Version compares numerically.
                    if (zeProfilVersion >= new Version("10.0"))
                    {
                        // ZEProfil/ZEBuchungAktionList/ZEBuchungAktion/ZEBuchungValueList/ZEBuchungValue/ScanOption
                        zeBuchungValue.ScanOption = EnumParseExact<ZEScanOptionEnum>("ScanOption", xZeBuchungValue, true);
                    }
                    else
                    {
                        // Profiles below 10.0 carry no ScanOption attribute, so every value is set
                        // to NoScan explicitly rather than being left at the model's default.
                        zeBuchungValue.ScanOption = ZEScanOptionEnum.NoScan;
                    }

                    // From 11.0 on, three optional attributes are read. ValidationRegEx goes
                    // through DecodeFromBase64 only when the attribute exists, and a missing one
                    // leaves null. ValidationErrorMsg and LookupName are stored as plain attribute
                    // text and may be null.
                    if (zeProfilVersion >= new Version("11.0"))
                    {
                        // ZEBuchungValue/ValidationRegEx (Base64)
                        zeBuchungValue.ValidationRegEx = ProfilXmlFactoryService.GetXAttribute(xZeBuchungValue, "ValidationRegEx", false)?.Value is { } validationRegExBase64 ? validationRegExBase64.DecodeFromBase64() : null;

                        // ZEBuchungValue/ValidationErrorMsg
                        zeBuchungValue.ValidationErrorMsg = ProfilXmlFactoryService.GetXAttribute(xZeBuchungValue, "ValidationErrorMsg", false)?.Value;

                        // ZEBuchungValue/LookupName
                        zeBuchungValue.LookupName = ProfilXmlFactoryService.GetXAttribute(xZeBuchungValue, "LookupName", false)?.Value;
                    }

                    zeBuchungValueList.Add(zeBuchungValue);
                }
            }

            return zeBuchungValueList;
        }

        /// <summary>
        /// Erstellt aus einem ZEBuchungValue-XmlElement eine Liste von ZEBuchungValueLookup-Objekten.
        /// </summary>
        /// <param name="xZeBuchungValue">
        /// Der Wert von ProfilXmlFactoryService.GetXElementZEProfil(xDocument)/ZEBuchungAktionList/ZEBuchungAktion/ZEBuchungValueList/ZEBuchungValue Objekt aus CreateZEBuchungValueList() Methode.
        /// </param>
        /// <param name="zeProfilVersion">Die Profilversion.</param>
        /// <returns>ZEBuchungValueLookup[]</returns>
        private static ZEBuchungValueLookup[] CreateZEBuchungValueLookupList(XElement xZeBuchungValue, Version zeProfilVersion)
        {
            // Builds the lookup entries of one ZEBuchungValue from its direct ZEBuchungValueLookup
            // children and returns them as an array, which is empty when there are none. Key and
            // Kategorien are requested as required and DisplayValue is optional.
            if (xZeBuchungValue == null)
            {
                throw new ArgumentNullException(nameof(xZeBuchungValue));
            }

            // ZEProfil/ZEBuchungAktionList/ZEBuchungAktion/ZEBuchungValueList/ZEBuchungValue/ZEBuchungValueLookup
            var xZeBuchungValueLookupList = xZeBuchungValue.XPathSelectElements("./ZEBuchungValueLookup");

            if (xZeBuchungValueLookupList != null)
            {
                var zeBuchungValueLookupList = new List<ZEBuchungValueLookup>();

                foreach (var xZeBuchungValueLookup in xZeBuchungValueLookupList)
                {
                    // Sortierung, GiltVonDate and GiltBisDate are lenient. A missing attribute, or
                    // text that does not match Consts.DateTimeFormatString exactly under the
                    // invariant culture, yields null instead of an exception, so a date written in
                    // another layout leaves that bound empty.
                    var zeBuchungValueLookup = new ZEBuchungValueLookup
                    {
                        // ZEProfil/ZEBuchungAktionList/ZEBuchungAktion/ZEBuchungValueList/ZEBuchungValue/ZEBuchungValueLookup/Key
                        Key = ProfilXmlFactoryService.GetXAttribute(xZeBuchungValueLookup, "Key", true).Value,

                        // ZEProfil/ZEBuchungAktionList/ZEBuchungAktion/ZEBuchungValueList/ZEBuchungValue/ZEBuchungValueLookup/DisplayValue
                        DisplayValue = ProfilXmlFactoryService.GetXAttribute(xZeBuchungValueLookup, "DisplayValue", false, true)?.Value,

                        // ZEProfil/ZEBuchungAktionList/ZEBuchungAktion/ZEBuchungValueList/ZEBuchungValue/ZEBuchungValueLookup/Kategorien
                        Kategorien = SplitStringToList(ProfilXmlFactoryService.GetXAttribute(xZeBuchungValueLookup, "Kategorien", true).Value),

                        // ZEProfil/ZEBuchungAktionList/ZEBuchungAktion/ZEBuchungValueList/ZEBuchungValue/ZEBuchungValueLookup/Sortierung
                        Sortierung = int.TryParse(ProfilXmlFactoryService.GetXAttribute(xZeBuchungValueLookup, "Sortierung", false)?.Value, out var parsedSortierung)
                            ? parsedSortierung
                            : (int?)null,

                        // ZEProfil/ZEBuchungAktionList/ZEBuchungAktion/ZEBuchungValueList/ZEBuchungValue/ZEBuchungValueLookup/GiltVonDate
                        GiltVonDate = DateTimeOffset.TryParseExact(ProfilXmlFactoryService.GetXAttribute(xZeBuchungValueLookup, "GiltVonDate", false)?.Value, Consts.DateTimeFormatString, CultureInfo.InvariantCulture, DateTimeStyles.None, out var parsedGiltVonDate)
                            ? parsedGiltVonDate
                            : (DateTimeOffset?)null,

                        // ZEProfil/ZEBuchungAktionList/ZEBuchungAktion/ZEBuchungValueList/ZEBuchungValue/ZEBuchungValueLookup/GiltBisDate
                        GiltBisDate = DateTimeOffset.TryParseExact(ProfilXmlFactoryService.GetXAttribute(xZeBuchungValueLookup, "GiltBisDate", false)?.Value, Consts.DateTimeFormatString, CultureInfo.InvariantCulture, DateTimeStyles.None, out var parsedGiltBisDate)
                            ? parsedGiltBisDate
                            : (DateTimeOffset?)null,
                    };

                    // From 11.0 on, each entry may name a ParentLookupName and a comma list of
                    // ParentLookupKeys. A missing ParentLookupKeys gives an empty list, since
                    // SplitStringToList maps null to an empty list. Below 11.0 both members keep
                    // their model defaults.
                    if (zeProfilVersion >= new Version("11.0"))
                    {
                        zeBuchungValueLookup.ParentLookupName = ProfilXmlFactoryService.GetXAttribute(xZeBuchungValueLookup, "ParentLookupName", false)?.Value;
                        zeBuchungValueLookup.ParentLookupKeys = SplitStringToList(ProfilXmlFactoryService.GetXAttribute(xZeBuchungValueLookup, "ParentLookupKeys", false)?.Value);
                    }

                    zeBuchungValueLookupList.Add(zeBuchungValueLookup);
                }

                // The list is copied to an array to match the declared return type, with entries
                // in the order of the XML children.
                return zeBuchungValueLookupList.ToArray();
            }

            return null;
        }

        /// <summary>
        /// Erstelle aus einem ZEMitarbeiterProfil-XmlElement eine Liste von ZEMitarbeiterModel-Objekten.
        /// </summary>
        /// <param name="xZeMitarbeiterProfil">
        /// Der Wert von ProfilXmlFactoryService.GetXElementZEProfil(xDocument)/ZEMitarbeiterProfil Objekt aus CreateZEMitarbeiterProfilModel() Methode.
        /// </param>
        /// <param name="zeMitarbeiterprofilVersion">Die ZEMitarbeiterProfil Version.</param>
        /// <returns>List&lt;ZEMitarbeiterModel&gt;</returns>
        private static List<ZEMitarbeiterModel> CreateZEMitarbeiterList(XElement xZeMitarbeiterProfil, Version zeMitarbeiterprofilVersion)
        {
            // Creates one ZEMitarbeiterModel per direct ZEMitarbeiter child of
            // ZEMitarbeiterProfil, in document order. The ZEMitarbeiterProfil version passed in is
            // used only to decide whether each employee must own at least one ZEIdentmedium.
            if (xZeMitarbeiterProfil == null)
            {
                throw new ArgumentNullException(nameof(xZeMitarbeiterProfil));
            }

            if (zeMitarbeiterprofilVersion == null)
            {
                throw new ArgumentNullException(nameof(zeMitarbeiterprofilVersion));
            }

            var xZeMitarbeiterList = new List<ZEMitarbeiterModel>();

            // ZEMitarbeiterProfil/ZEMitarbeiter
            var xZeMitarbeiter = xZeMitarbeiterProfil.XPathSelectElements("./ZEMitarbeiter");

            if (xZeMitarbeiter != null)
            {
                foreach (var xZe in xZeMitarbeiter)
                {
                    // Every plain employee attribute is optional and null when absent. The three
                    // Enabled flags are tri-state: "true" or "false" in any letter case give that
                    // value, while a missing or unrecognised value gives null, so "not set" stays
                    // distinct from false. Kategorien and Gruppen are comma lists that become
                    // empty lists when missing. Bild is taken as raw attribute text.
                    var zeMitarbeiter = new ZEMitarbeiterModel
                    {
                        AnzeigeName = ProfilXmlFactoryService.GetXAttribute(xZe, "AnzeigeName", false, true)?.Value, // ZEProfil/ZEMitarbeiterProfil/ZEMitarbeiter/AnzeigeName
                        Anrede = ProfilXmlFactoryService.GetXAttribute(xZe, "Anrede", false, true)?.Value, // ZEProfil/ZEMitarbeiterProfil/ZEMitarbeiter/Anrede
                        Titel = ProfilXmlFactoryService.GetXAttribute(xZe, "Titel", false, true)?.Value, // ZEProfil/ZEMitarbeiterProfil/ZEMitarbeiter/Titel
                        Nachname = ProfilXmlFactoryService.GetXAttribute(xZe, "Nachname", false, true)?.Value, // ZEProfil/ZEMitarbeiterProfil/ZEMitarbeiter/Nachname
                        Vorname = ProfilXmlFactoryService.GetXAttribute(xZe, "Vorname", false, true)?.Value, // ZEProfil/ZEMitarbeiterProfil/ZEMitarbeiter/Vorname
                        Personalnummer = ProfilXmlFactoryService.GetXAttribute(xZe, "Personalnummer", false, true)?.Value, // ZEProfil/ZEMitarbeiterProfil/ZEMitarbeiter/Personalnummer
                        PersonToken = ProfilXmlFactoryService.GetXAttribute(xZe, "PersonToken", false, true)?.Value, // ZEProfil/ZEMitarbeiterProfil/ZEMitarbeiter/PersonToken
                        Kategorien = SplitStringToList(ProfilXmlFactoryService.GetXAttribute(xZe, "Kategorien", false, true)?.Value), // ZEProfil/ZEMitarbeiterProfil/ZEMitarbeiter/Kategorien
                        EnabledGPSTracking = bool.TryParse(ProfilXmlFactoryService.GetXAttribute(xZe, "EnabledGPSTracking", false, true)?.Value, out var parsedEnabledGPSTracking) ? parsedEnabledGPSTracking : (bool?)null, // ZEProfil/ZEMitarbeiterProfil/ZEMitarbeiter/EnabledGPSTracking
                        EnabledPhotoVerification = bool.TryParse(ProfilXmlFactoryService.GetXAttribute(xZe, "EnabledPhotoVerification", false, true)?.Value, out var parsedEnabledPhotoVerification) ? parsedEnabledPhotoVerification : (bool?)null, // ZEProfil/ZEMitarbeiterProfil/ZEMitarbeiter/EnabledPhotoVerification
                        EnabledManualBooking = bool.TryParse(ProfilXmlFactoryService.GetXAttribute(xZe, "EnabledManualBooking", false, true)?.Value, out var parsedEnabledManualBooking) ? parsedEnabledManualBooking : (bool?)null, // ZEProfil/ZEMitarbeiterProfil/ZEMitarbeiter/EnabledManualBooking
                        Gruppen = SplitStringToList(ProfilXmlFactoryService.GetXAttribute(xZe, "Gruppen", false, true)?.Value), // ZEProfil/ZEMitarbeiterProfil/ZEMitarbeiter/Gruppen
                        Bild = ProfilXmlFactoryService.GetXAttribute(xZe, "Bild", false)?.Value, // ZEProfil/ZEMitarbeiterProfil/ZEMitarbeiter/Bild

                        // ZEProfil/ZEMitarbeiterProfil/ZEMitarbeiter/ZEIdentmediumList/ZEIdentmedium
                        ZEIdentmediumList = CreateZEIdentmediumList(xZe, zeMitarbeiterprofilVersion),

                        // ZEProfil/ZEMitarbeiterProfil/ZEMitarbeiter/ZEMessageList/ZEMessage
                        ZEMessageList = CreateZEMessageList(xZe),
                    };

                    xZeMitarbeiterList.Add(zeMitarbeiter);
                }
            }

            return xZeMitarbeiterList;
        }

        /// <summary>
        /// Teilt einen String, der durch ',' eine list von Kategorien enthält, sowie Kategorie und zurück gibt.
        /// </summary>
        /// <param name="stringToSplit">Der auszuwertende String.</param>
        /// <returns>Eine Liste der gefundenen Kategorien.</returns>
        private static List<string> SplitStringToList(string stringToSplit)
        {
            // Never returns null. A null, empty or whitespace-only input gives a new empty list,
            // which lets callers pass the ?.Value of an optional attribute straight in.
            if (string.IsNullOrWhiteSpace(stringToSplit))
            {
                return new List<string>();
            }
            else
            {
                // Splits only on commas and does not trim. For "A,,B, ,C" the empty piece is
                // dropped by RemoveEmptyEntries and the " " piece by the Where filter, giving A, B
                // and C. For "A, B" the result is "A" and " B", with the leading space kept.
                return stringToSplit.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries).Where(k => !string.IsNullOrWhiteSpace(k)).ToList();
            }
        }

        /// <summary>
        /// Erstelle aus einem ZEMitarbeiter-XmlElement eine Liste von ZEIdentmediumModel-Objekten.
        /// </summary>
        /// <param name="xZeMitarbeiter">Der Wert von ProfilXmlFactoryService.GetXElementZEMitarbeiter(...).</param>
        /// <param name="zeMitarbeiterprofilVersion">Die ZEMitarbeiterprofil Version.</param>
        /// <returns>List&lt;ZEIdentmediumModel&gt;</returns>
        private static List<ZEIdentmediumModel> CreateZEIdentmediumList(XElement xZeMitarbeiter, Version zeMitarbeiterprofilVersion)
        {
            // Collects every ZEIdentmediumList/ZEIdentmedium element of one employee in document
            // order, then applies the version rule for employees that have none.
            if (xZeMitarbeiter == null)
            {
                throw new ArgumentNullException(nameof(xZeMitarbeiter));
            }

            if (zeMitarbeiterprofilVersion == null)
            {
                throw new ArgumentNullException(nameof(zeMitarbeiterprofilVersion));
            }

            var zeIdentmediumList = new List<ZEIdentmediumModel>();

            // ZEProfil/ZEMitarbeiterProfil/ZEMitarbeiter/ZEIdentmediumList/ZEIdentmedium
            foreach (var xZeIdentmedium in xZeMitarbeiter.XPathSelectElements("./ZEIdentmediumList/ZEIdentmedium"))
            {
                // Type must be the integer of a defined ZEIdentmediumTypeEnum member and Data is
                // requested as required. Beschreibung may be missing and then stays null.
                var zeIdentmedium = new ZEIdentmediumModel
                {
                    Type = EnumParseExact<ZEIdentmediumTypeEnum>("Type", xZeIdentmedium, true), // /ZEProfil/ZEMitarbeiterProfil/ZEMitarbeiter/ZEIdentmediumList/ZEIdentmedium/Type
                    Data = ProfilXmlFactoryService.GetXAttribute(xZeIdentmedium, "Data", true).Value, // /ZEProfil/ZEMitarbeiterProfil/ZEMitarbeiter/ZEIdentmediumList/ZEIdentmedium/Data
                    Beschreibung = ProfilXmlFactoryService.GetXAttribute(xZeIdentmedium, "Beschreibung", false, true)?.Value, // /ZEProfil/ZEMitarbeiterProfil/ZEMitarbeiter/ZEIdentmediumList/ZEIdentmedium/Beschreibung
                };

                zeIdentmediumList.Add(zeIdentmedium);
            }

            // ZEProfil/ZEMitarbeiterProfil/ZEMitarbeiter/ZEIdentmediumList/ZEIdentmedium
            if (zeIdentmediumList.Count <= 0 && zeMitarbeiterprofilVersion.CompareTo(new Version("2.0")) < 0)
            {
                // An employee without any ZEIdentmedium is rejected only when the
                // ZEMitarbeiterProfil version is below 2.0. With "1.5" an empty list throws here;
                // with "2.0" or higher it is returned empty. The check runs after the loop, so a
                // malformed medium throws its own exception first.
                throw new Exception("ZEIdentmedium-Elemente nicht gefunden.");
            }

            return zeIdentmediumList;
        }

        /// <summary>
        /// Erstelle eine Liste von ZEMessageModel-Objekten aus einem ZEMitarbeiter XElement.
        /// </summary>
        /// <param name="xZeMitarbeiter">Der Wert von ProfilXmlFactoryService.GetXElementZEMitarbeiter(...).</param>
        /// <returns>List&lt;ZEMessageModel&gt;</returns>
        private static List<ZEMessageModel> CreateZEMessageList(XElement xZeMitarbeiter)
        {
            // Reads the ZEMessageList/ZEMessage children of one employee in document order; an
            // employee without messages gets an empty list.
            if (xZeMitarbeiter == null)
            {
                throw new ArgumentNullException(nameof(xZeMitarbeiter));
            }

            var zeMessageList = new List<ZEMessageModel>();

            // ZEProfil/ZEMitarbeiterProfil/ZEMitarbeiter/ZEMessageList/ZEMessage
            var xZeMessageList = xZeMitarbeiter.XPathSelectElements("./ZEMessageList/ZEMessage");
            if (xZeMessageList != null)
            {
                foreach (var xZeMessage in xZeMessageList)
                {
                    // Sended is required and parsed with ParseExact against
                    // Consts.DateTimeFormatString, so a mismatch throws FormatException.
                    // ToLocalTime then moves it to the machine's local offset while keeping the
                    // same instant. IsPermanent is false unless it reads true. Content is the
                    // element's Value, the concatenated text of all descendant text nodes, so
                    // markup nested inside a message is flattened to text.
                    var zeMessage = new ZEMessageModel
                    {
                        Type = EnumParseExact<ZEMessageTypeEnum>("Type", xZeMessage, true), // ZEProfil/ZEMitarbeiterProfil/ZEMitarbeiter/ZEMessageList/ZEMessage/Type
                        Sended = DateTimeOffset.ParseExact(ProfilXmlFactoryService.GetXAttribute(xZeMessage, "Sended", true).Value, Consts.DateTimeFormatString, CultureInfo.InvariantCulture).ToLocalTime(), // ZEProfil/ZEMitarbeiterProfil/ZEMitarbeiter/ZEMessageList/ZEMessage/Sended
                        IsPermanent = bool.TryParse(ProfilXmlFactoryService.GetXAttribute(xZeMessage, "IsPermanent", false, true)?.Value, out var parsedIsPermanent) ? parsedIsPermanent : false, // ZEProfil/ZEMitarbeiterProfil/ZEMitarbeiter/ZEMessageList/ZEMessage/IsPermanent
                        Content = xZeMessage.Value, // ZEProfil/ZEMitarbeiterProfil/ZEMitarbeiter/ZEMessageList/ZEMessage[Content]
                    };

                    zeMessageList.Add(zeMessage);
                }
            }

            return zeMessageList;
        }

        /// <summary>
        /// Erstelle ein ZEExportEinstellungModel-Objekt aus einem ZEProfil XElement.
        /// </summary>
        /// <param name="xZeProfil">Der Wert von ProfilXmlFactoryService.GetXElementZEProfil(...).</param>
        /// <returns>ZEExportEinstellungModel</returns>
        private static ZEExportEinstellungModel CreateZEExportEinstellung(XElement xZeProfil)
        {
            // Returns null when GetXElementZEExportEinstellung yields no element. The corporate
            // design and identity builders return a default instance instead, so
            // ZEExportEinstellungen is the one section of these that can be null.
            if (xZeProfil == null)
            {
                throw new ArgumentNullException(nameof(xZeProfil));
            }

            ZEExportEinstellungModel zeExportEinstellung = null;

            // ZEProfil/ZEExportEinstellungen
            var xZeExportEinstellung = ProfilXmlFactoryService.GetXElementZEExportEinstellung(xZeProfil);

            if (xZeExportEinstellung != null)
            {
                // The settings-level Intervall is optional and lenient. TimeSpan.TryParse turns
                // "01:30:00" into 1 h 30 min and a bare "90" into 90 days, while invalid or
                // missing text gives null.
                zeExportEinstellung = new ZEExportEinstellungModel
                {
                    // ZEProfil/ZEExportEinstellungen/Intervall
                    Intervall = TimeSpan.TryParse(ProfilXmlFactoryService.GetXAttribute(xZeExportEinstellung, "Intervall", false, true)?.Value, out var parseTimeSpan) ? parseTimeSpan : (TimeSpan?)null,

                    // ZEProfil/ZEExportEinstellungen/ZEExportList/ZEExport
                    ZEExportList = CreateZEExportList(xZeExportEinstellung)
                };
            }

            return zeExportEinstellung;
        }

        /// <summary>
        /// Erstelle eine Liste von ZEExportModel-Objekte aus einem ZEExportEinstellung-XmlElement.
        /// </summary>
        /// <param name="xZeExportEinstellung">Der Wert von ProfilXmlFactoryService.GetXElementZEExportEinstellung(...).</param>
        /// <returns>List&lt;ZEExportModel&gt;</returns>
        private static List<ZEExportModel> CreateZEExportList(XElement xZeExportEinstellung)
        {
            // Builds one ZEExportModel per ZEExportList/ZEExport child of the settings element, in
            // document order; no exports gives an empty list.
            if (xZeExportEinstellung == null)
            {
                throw new ArgumentNullException(nameof(xZeExportEinstellung));
            }

            var zeExportList = new List<ZEExportModel>();

            // ZEExportList/ZEExport
            var xZeExportList = xZeExportEinstellung.XPathSelectElements("./ZEExportList/ZEExport");

            if (xZeExportList != null)
            {
                foreach (var xZeExport in xZeExportList)
                {
                    // Each export is strict. The Name and Intervall attributes and a RowTemplate
                    // child element are requested as required, and Intervall uses TimeSpan.Parse,
                    // so text it cannot read throws instead of becoming null as at the settings
                    // level. DocumentTemplate is an optional child element. Both templates take
                    // the element's text Value.
                    var zeExport = new ZEExportModel
                    {
                        // ZEExportList/ZEExport/Name
                        Name = ProfilXmlFactoryService.GetXAttribute(xZeExport, "Name", true).Value,

                        // ZEExportList/ZEExport/Intervall
                        Intervall = TimeSpan.Parse(ProfilXmlFactoryService.GetXAttribute(xZeExport, "Intervall", true).Value),

                        // ZEExportList/ZEExport/RowTemplate
                        RowTemplate = ProfilXmlFactoryService.GetXElement(xZeExport, "RowTemplate", true).Value,

                        // ZEExportList/ZEExport/DocumentTemplate
                        DocumentTemplate = ProfilXmlFactoryService.GetXElement(xZeExport, "DocumentTemplate", false, true)?.Value,
                    };

                    zeExportList.Add(zeExport);
                }
            }

            return zeExportList;
        }

        /// <summary>
        /// Erstelle aus einem ZEProfilXmlElement eine Liste von ZEUserModel-Objekten.
        /// </summary>
        /// <param name="xZeProfil">Der Wert von ProfilXmlFactoryService.GetXElementZEProfil(...).</param>
        /// <returns>List&lt;ZEUserModel&gt;</returns>
        private static List<ZEUserModel> CreateZEUserList(XElement xZeProfil)
        {
            // Reads the root-level ZEUsers/ZEUser elements. Each needs a UserToken, and
            // SecurityRoles is a comma list that becomes empty when missing.
            if (xZeProfil == null)
            {
                throw new ArgumentNullException(nameof(xZeProfil));
            }

            var zeUserList = new List<ZEUserModel>();

            // ZEProfil/ZEUsers/ZEUser
            var xZeUser = xZeProfil.XPathSelectElements("./ZEUsers/ZEUser");
            if (xZeUser != null)
            {
                // Select is lazy, so the attribute lookups run inside ToList, where an error in
                // any user surfaces. The result replaces the empty list created above.
                zeUserList = xZeUser
                    .Select(u => new ZEUserModel
                    {
                        UserToken = ProfilXmlFactoryService.GetXAttribute(u, "UserToken", true).Value, // ZEProfil/ZEUsers/ZEUser/UserToken
                        SecurityRoles = SplitStringToList(ProfilXmlFactoryService.GetXAttribute(u, "SecurityRoles", false, true)?.Value) // ZEProfil/ZEUsers/ZEUser/SecurityRoles
                    })
                    .ToList();
            }

            return zeUserList;
        }

        /// <summary>
        /// Erstelle eine Liste von ZEPersonengruppeModel-Objekten aus einem ZEProfil-XmlElement.
        /// </summary>
        /// <param name="xZeProfil">Der Wert von ProfilXmlFactoryService.GetXElementZEProfil(...).</param>
        /// <returns>List&lt;ZEPersonengruppeModel&gt;</returns>
        private static List<ZEPersonengruppeModel> CreateZEPersonengruppeList(XElement xZeProfil)
        {
            // Builds the person groups from ZEPersonengruppen/ZEPersonengruppe. Each group needs a
            // Name, and its members are gathered as two token lists from the group's own nested
            // elements.
            if (xZeProfil == null)
            {
                throw new ArgumentNullException(nameof(xZeProfil));
            }

            var zePersonengruppeList = new List<ZEPersonengruppeModel>();

            // ZEProfil/ZEPersonengruppen/ZEPersonengruppe
            var xZePersonengruppen = xZeProfil.XPathSelectElements("./ZEPersonengruppen/ZEPersonengruppe");
            if (xZePersonengruppen != null)
            {
                foreach (var xZePersonengruppe in xZePersonengruppen)
                {
                    // The two token lists come from separate child sections of the same group
                    // element, so a group may list persons only, users only, both or neither.
                    var zePersonengruppe = new ZEPersonengruppeModel
                    {
                        Name = ProfilXmlFactoryService.GetXAttribute(xZePersonengruppe, "Name", true).Value, // ZEProfil/ZEPersonengruppen/ZEPersonengruppe/Name
                        PersonTokens = CreatePersonengruppePersontokens(xZePersonengruppe), // ZEProfil/ZEPersonengruppen/ZEPersonengruppe/ZEPersonen
                        UserTokens = CreatePersonengruppUsertokens(xZePersonengruppe), // ZEProfil/ZEPersonengruppen/ZEPersonengruppe/ZEUsers
                    };

                    zePersonengruppeList.Add(zePersonengruppe);
                }
            }

            return zePersonengruppeList;
        }

        /// <summary>
        /// Erstelle eine Liste von PersonenToken aus einem ZEPersonengruppe XmlElement.
        /// </summary>
        /// <param name="xZePersonengruppe">Der Wert von ProfilXmlFactoryService.GetXElementZEProfil(...)/ZEPersonengruppen/ZEPersonengruppe Objekt aus CreateZEPersonengruppeList(...).</param>
        /// <returns>List&lt;string&gt;</returns>
        private static List<string> CreatePersonengruppePersontokens(XElement xZePersonengruppe)
        {
            // Collects one token per ZEPersonen/ZEPerson child of a group, requested as required.
            // The XML attribute here is PersonenToken, not PersonToken as on ZEMitarbeiter.
            if (xZePersonengruppe == null)
            {
                throw new ArgumentNullException(nameof(xZePersonengruppe));
            }

            var personTokens = new List<string>();

            // ZEProfil/ZEPersonengruppen/ZEPersonengruppe/ZEPersonen/ZEPerson
            var xZePersonen = xZePersonengruppe.XPathSelectElements("./ZEPersonen/ZEPerson");
            if (xZePersonen != null)
            {
                // Document order of the ZEPerson elements is kept, and duplicates are not removed.
                personTokens = xZePersonen
                    .Select(p => ProfilXmlFactoryService.GetXAttribute(p, "PersonenToken", true).Value) // ZEProfil/ZEPersonengruppen/ZEPersonengruppe/ZEPersonen/ZEPerson/PersonenToken
                    .ToList();
            }

            return personTokens;
        }

        /// <summary>
        /// Erstelle eine Liste von UserToken aus einem ZEPersonengruppe XmlElement.
        /// </summary>
        /// <param name="xZePersonengruppe">Der Wert von ProfilXmlFactoryService.GetXElementZEProfil(...)/ZEPersonengruppen/ZEPersonengruppe Objekt aus CreateZEPersonengruppeList(...).</param>
        /// <returns>List&lt;string&gt;</returns>
        private static List<string> CreatePersonengruppUsertokens(XElement xZePersonengruppe)
        {
            // Collects the UserToken of each ZEUsers/ZEUser element nested inside one group. These
            // group-local elements are separate from the root-level ZEUsers section read by
            // CreateZEUserList.
            if (xZePersonengruppe == null)
            {
                throw new ArgumentNullException(nameof(xZePersonengruppe));
            }

            var userTokens = new List<string>();

            // ZEProfil/ZEPersonengruppen/ZEPersonengruppe/ZEUsers/ZEUser
            var xZeUsers = xZePersonengruppe.XPathSelectElements("./ZEUsers/ZEUser");
            if (xZeUsers != null)
            {
                userTokens = xZeUsers
                    .Select(p => ProfilXmlFactoryService.GetXAttribute(p, "UserToken", true).Value) // ZEProfil/ZEPersonengruppen/ZEPersonengruppe/ZEUsers/ZEUser/UserToken
                    .ToList();
            }

            return userTokens;
        }

        /// <summary>
        /// Erstelle eine Liste von ZEAutomatikmodusModel-Objekten aus einem ZEProfil XmlElement.
        /// </summary>
        /// <param name="xZeProfil">Der Wert von ProfilXmlFactoryService.GetXElementZEProfil(...).</param>
        /// <param name="zeProfilVersion">Die ZEProfil Version.</param>
        /// <returns>List&lt;ZEAutomatikmodusModel&gt;</returns>
        private static List<ZEAutomatikmodusModel> CreateZEAutomatikmodusList(XElement xZeProfil, Version zeProfilVersion)
        {
            // Reads automatic modes only for profiles at 7.0 or later, and each one is validated
            // through CreateZEAutomatikmodusModel.
            if (xZeProfil == null)
            {
                throw new ArgumentNullException(nameof(xZeProfil));
            }

            if (zeProfilVersion == null)
            {
                throw new ArgumentNullException(nameof(zeProfilVersion));
            }

            var zeAutomatikmodusList = new List<ZEAutomatikmodusModel>();

            // < ZEProfil 7.0 unbekannt
            if (zeProfilVersion < new Version("7.0"))
            {
                // Below 7.0 no ZEAutomatikmodusList is read at all, so a profile at "6.9" yields
                // an empty list whatever its XML holds.
                return zeAutomatikmodusList;
            }

            // ZEProfil/ZEAutomatikmodusList/ZEAutomatikmodus
            var xZeAutomatikmodusList = xZeProfil.XPathSelectElements("./ZEAutomatikmodusList/ZEAutomatikmodus");

            if (xZeAutomatikmodusList != null)
            {
                // A single invalid mode throws out of ToList, so the whole profile build fails
                // rather than dropping that entry.
                zeAutomatikmodusList = xZeAutomatikmodusList
                    .Select(a => CreateZEAutomatikmodusModel(a)).ToList();
            }

            return zeAutomatikmodusList;
        }

        /// <summary>
        /// Erstelle ein ZEAutomatikmodusModel-Objekt mit Prüfung aus einem ZEAutomatikmodus XElement.
        /// </summary>
        /// <param name="xZeAutomatikmodus">Ein XElement, für das die Prüfung durchgeführt werden soll.</param>
        /// <returns>ZEAutomatikmodusModel</returns>
        private static ZEAutomatikmodusModel CreateZEAutomatikmodusModel(XElement xZeAutomatikmodus)
        {
            // Parses one ZEAutomatikmodus element and enforces two rules: ZeitVon may not be later
            // than ZeitBis, and an automated-booking mode must name a VoreinstellungAktion.
            if (xZeAutomatikmodus == null)
            {
                throw new ArgumentNullException(nameof(xZeAutomatikmodus));
            }

            // Both times are parsed with Consts.TimeFormatString and written back with it, so the
            // stored strings are rendered from the parsed values rather than copied from the XML.
            var format = Consts.TimeFormatString;
            // With isRequired true, ParseExactNullableDateTime either returns a value or throws,
            // so .Value here never meets an empty nullable.
            var zeitVonDate = ParseExactNullableDateTime("ZeitVon", xZeAutomatikmodus, true, format).Value;
            var zeitBisDate = ParseExactNullableDateTime("ZeitBis", xZeAutomatikmodus, true, format).Value;

            // Equal times pass, because only a positive CompareTo throws. DateTimeOffset.CompareTo
            // compares UTC instants, and both values were parsed with the same format and style.
            if (zeitVonDate.CompareTo(zeitBisDate) > 0)
            {
                throw new Exception("Automatikmodus ZeitVon spaeter als ZeitBis");
            }

            var zeAutomatikmodus = new ZEAutomatikmodusModel
            {
                Automatikmodus = EnumParseExact<ZEAutomatikmodusEnum>("Automatikmodus", xZeAutomatikmodus, true), // ZEProfil/ZEAutomatikmodusList/ZEAutomatikmodus/Automatikmodus
                ZeitVon = zeitVonDate.ToString(format), // ZEProfil/ZEAutomatikmodusList/ZEAutomatikmodus/ZeitVon
                ZeitBis = zeitBisDate.ToString(format), // ZEProfil/ZEAutomatikmodusList/ZEAutomatikmodus/ZeitBis
                VoreinstellungAktion = ProfilXmlFactoryService.GetXAttribute(xZeAutomatikmodus, "VoreinstellungAktion", false)?.Value,
            };

            // AutomatisierteBuchung needs a non-blank VoreinstellungAktion, while for other modes
            // the attribute is optional and may stay null. The check runs after construction
            // because it depends on the parsed enum value.
            if (zeAutomatikmodus.Automatikmodus == ZEAutomatikmodusEnum.AutomatisierteBuchung && string.IsNullOrWhiteSpace(zeAutomatikmodus.VoreinstellungAktion))
            {
                throw new ArgumentException($"Automatikmodus '{zeAutomatikmodus.Automatikmodus}' VoreinstellungAktion nicht gefunden.");
            }

            return zeAutomatikmodus;
        }

        /// <summary>
        /// Erstelle eine Liste von ZEOrtModel-Objekten aus einem ZEProfile-XmlElement.
        /// </summary>
        /// <param name="xZeProfil">Der Wert von ProfilXmlFactoryService.GetXElementZEProfil(...).</param>
        /// <returns>List&lt;ZEOrtModel&gt;</returns>
        private static List<ZEOrtModel> CreateZEOrtList(XElement xZeProfil)
        {
            // Builds the places from ZEOrtList/ZEOrt. Name, RadiusMeter, Latitude and Longitude
            // are all requested as required.
            if (xZeProfil == null)
            {
                throw new ArgumentNullException(nameof(xZeProfil));
            }

            var zeOrtModelList = new List<ZEOrtModel>();

            // ZEProfil/ZEOrtList/ZEOrt
            var xZeOrtList = xZeProfil.XPathSelectElements("./ZEOrtList/ZEOrt");

            if (xZeOrtList != null)
            {
                // Latitude and Longitude parse with the invariant culture, so "48.137" reads the
                // same on a machine whose culture uses a decimal comma. RadiusMeter uses int.Parse
                // with the current culture and throws on a non-integer such as "50.5".
                zeOrtModelList = xZeOrtList
                    .Select(o =>
                        new ZEOrtModel
                        {
                            Name = ProfilXmlFactoryService.GetXAttribute(o, "Name", true)?.Value, // ZEProfil/ZEOrtList/ZEOrt/Name
                            RadiusMeter = int.Parse(ProfilXmlFactoryService.GetXAttribute(o, "RadiusMeter", true).Value), // ZEProfil/ZEOrtList/ZEOrt/RadiusMeter
                            Latitude = double.Parse(ProfilXmlFactoryService.GetXAttribute(o, "Latitude", true).Value, CultureInfo.InvariantCulture), // ZEProfil/ZEOrtList/ZEOrt/Latitude
                            Longitude = double.Parse(ProfilXmlFactoryService.GetXAttribute(o, "Longitude", true).Value, CultureInfo.InvariantCulture), // ZEProfil/ZEOrtList/ZEOrt/Longitude
                        })
                        .ToList();
            }

            return zeOrtModelList;
        }

        /// <summary>
        /// Erstelle ein ZEBuchungslogikFolgeaktionModel-Objekt aus einem ZEBuchungAktion XmlElement.
        /// </summary>
        /// <param name="xZeBuchungAktion">
        /// Der Wert von ProfilXmlFactoryService.GetXElementZEProfil(xDocument)/ZEBuchungAktionList/ZEBuchungAktion Objekt aus CreateZEBuchungAktionList() Methode.
        /// </param>
        /// <returns>ZEBuchungslogikFolgeaktionModel</returns>
        private static ZEBuchungslogikFolgeaktionModel CreateZEBuchungslogikFolgeaktionElement(XElement xZeBuchungAktion)
        {
            // Reads the optional ZEBuchungslogikFolgeaktion child of one booking action.
            // XPathSelectElement returns only the first match, so any further such children are
            // ignored.
            if (xZeBuchungAktion == null)
            {
                throw new ArgumentNullException(nameof(xZeBuchungAktion));
            }

            // ZEProfil/ZEBuchungAktionList/ZEBuchungAktion/ZEBuchungslogikFolgeaktion
            var xZeBuchungslogikFolgeaktion = xZeBuchungAktion.XPathSelectElement("./ZEBuchungslogikFolgeaktion");

            if (xZeBuchungslogikFolgeaktion == null)
            {
                // Without the child element the action has no follow-up logic, and its
                // ZEBuchungslogikFolgeaktion stays null.
                return null;
            }

            // Once the element exists, LastBookingMaxAgeMinutes must be an integer (int.Parse
            // throws otherwise) and Folgeaktion is required. FolgeaktionenUnerwartet is a comma
            // list that becomes empty when missing.
            return new ZEBuchungslogikFolgeaktionModel
            {
                // ZEProfil/ZEBuchungAktionList/ZEBuchungAktion/ZEBuchungslogikFolgeaktion/LastBookingMaxAgeMinutes
                LastBookingMaxAgeMinutes = int.Parse(ProfilXmlFactoryService.GetXAttribute(xZeBuchungslogikFolgeaktion, "LastBookingMaxAgeMinutes", true).Value),

                // ZEProfil/ZEBuchungAktionList/ZEBuchungAktion/ZEBuchungslogikFolgeaktion/Folgeaktion
                Folgeaktion = ProfilXmlFactoryService.GetXAttribute(xZeBuchungslogikFolgeaktion, "Folgeaktion", true).Value,

                // ZEProfil/ZEBuchungAktionList/ZEBuchungAktion/ZEBuchungslogikFolgeaktion/FolgeaktionenUnerwartet
                FolgeaktionenUnerwartet = SplitStringToList(ProfilXmlFactoryService.GetXAttribute(xZeBuchungslogikFolgeaktion, "FolgeaktionenUnerwartet", false, true)?.Value),
            };
        }

        /// <summary>
        /// Erstellen ZECorporateDesignModel-Objekt auf Grundlage eines ZEProfil XmlElement.
        /// </summary>
        /// <param name="xZeProfil">Der Wert von ProfilXmlFactoryService.GetXElementZEProfil(...).</param>
        /// <returns>ZECorporateDesignModel</returns>
        private static ZECorporateDesignModel CreateZECorporateDesignModel(XElement xZeProfil)
        {
            // Always returns an instance. When GetXElementZECorporateDesign yields null, the model
            // keeps its constructor defaults, unlike the null returned for missing export
            // settings.
            if (xZeProfil == null)
            {
                throw new ArgumentNullException(nameof(xZeProfil));
            }

            var corporateDesign = new ZECorporateDesignModel();
            var xCorporateDesign = ProfilXmlFactoryService.GetXElementZECorporateDesign(xZeProfil);

            // With the element present, IsActivated is required and must be true or false for
            // bool.Parse. The two colors are optional raw strings.
            if (xCorporateDesign != null)
            {
                // ZEProfil/CorporateDesign/IsActivated
                corporateDesign.IsActivated = bool.Parse(ProfilXmlFactoryService.GetXAttribute(xCorporateDesign, "IsActivated", true).Value);

                // ZEProfil/CorporateDesign/PrimaryColor
                corporateDesign.PrimaryColor = ProfilXmlFactoryService.GetXAttribute(xCorporateDesign, "PrimaryColor", false, false)?.Value;

                // ZEProfil/CorporateDesign/SecondaryColor
                corporateDesign.SecondaryColor = ProfilXmlFactoryService.GetXAttribute(xCorporateDesign, "SecondaryColor", false, false)?.Value;
            }

            return corporateDesign;
        }

        /// <summary>
        /// Erstellen ZECorporateIdentityModel-Objekt auf Grundlage eines ZEProfil XmlElement.
        /// </summary>
        /// <param name="xZeProfil">Der Wert von ProfilXmlFactoryService.GetXElementZEProfil(...).</param>
        /// <returns>ZECorporateIdentityModel</returns>
        private static ZECorporateIdentityModel CreateZECorporateIdentityModel(XElement xZeProfil)
        {
            // Follows the same pattern as CreateZECorporateDesignModel: a missing
            // CorporateIdentity still yields a default instance, never null.
            if (xZeProfil == null)
            {
                throw new ArgumentNullException(nameof(xZeProfil));
            }

            var corporateIdentity = new ZECorporateIdentityModel();
            var xCorporateIdentity = ProfilXmlFactoryService.GetXElementZECorporateIdentity(xZeProfil);

            // IsActivated is required once the element exists. The two logo attributes are stored
            // as their raw text, without decoding.
            if (xCorporateIdentity != null)
            {
                // ZEProfil/CorporateIdentity/IsActivated
                corporateIdentity.IsActivated = bool.Parse(ProfilXmlFactoryService.GetXAttribute(xCorporateIdentity, "IsActivated", true).Value);

                // ZEProfil/CorporateIdentity/LogoPortalBase64
                corporateIdentity.LogoPortalBase64 = ProfilXmlFactoryService.GetXAttribute(xCorporateIdentity, "LogoPortalBase64", false, false)?.Value;

                // ZEProfil/CorporateIdentity/LogoKaroBase64
                corporateIdentity.LogoKaroBase64 = ProfilXmlFactoryService.GetXAttribute(xCorporateIdentity, "LogoKaroBase64", false, false)?.Value;
            }

            return corporateIdentity;
        }

        /// <summary>
        /// Erstellt aus einem XmlElement als string ein Enum.
        /// </summary>
        /// <typeparam name="T">Der gewünschte enum Typ.</typeparam>
        /// <param name="xmlAttributeName">Attribut Bezeichung.</param>
        /// <param name="xElement">Das XmlElement in dem nach Enum-Value gesucht wird.</param>
        /// <param name="isRequired">
        /// <paramref name="xmlAttributeName"/>
        /// required.
        /// </param>
        /// <returns>Enum if a value is present, otherwise default.</returns>
        private static T EnumParseExact<T>(string xmlAttributeName, XElement xElement, bool isRequired = false)
        {
            // Parses an enum attribute holding the integer value of a member, not its name. "2"
            // works if 2 is defined, while a member name or "2.0" is rejected. T may be the enum
            // itself or its Nullable form.
            var value = ProfilXmlFactoryService.GetXAttribute(xElement, xmlAttributeName, isRequired)?.Value;

            // Validation runs when the attribute is required or has non-blank text. A required
            // attribute with no text fails int.TryParse and throws ArgumentException, while an
            // optional one that is missing or blank skips to default(T).
            if (isRequired || !string.IsNullOrWhiteSpace(value))
            {
                if (!int.TryParse(value, out var enumInt))
                {
                    throw new ArgumentException($"{xmlAttributeName}-Attribut ungueltiger Wert.");
                }

                // For a Nullable enum, the check and the parse use the underlying enum type.
                // Enum.Parse on the digit string yields the boxed member, which the cast unboxes
                // into the nullable T.
                if (typeof(T).IsGenericType && typeof(T).GetGenericTypeDefinition() == typeof(Nullable<>))
                {
                    var tEnum = Nullable.GetUnderlyingType(typeof(T));

                    if (!Enum.IsDefined(tEnum, enumInt))
                    {
                        throw new ArgumentException($"{xmlAttributeName}-Attribut ungueltiger Wert.");
                    }

                    return (T)Enum.Parse(tEnum, enumInt.ToString());
                }
                else
                {
                    // Enum.IsDefined is given an int, so T's underlying type must be int.
                    // Undefined numbers such as 99 are rejected here, although the cast below
                    // would accept them.
                    if (!Enum.IsDefined(typeof(T), enumInt))
                    {
                        throw new ArgumentException($"{xmlAttributeName}-Attribut ungueltiger Wert.");
                    }

                    // Boxing the int and unboxing it as T turns the number directly into the
                    // member, which works because T's underlying type is int.
                    return (T)(object)enumInt;
                }
            }

            // In this class every non-required call uses a nullable enum type, so this yields
            // null. A non-nullable T would get its zero value here whether or not zero is a
            // defined member.
            return default(T);
        }

        /// <summary>
        /// Erstellt aus einem string einen int-Wert oder null, wenn der String leer ist.
        /// </summary>
        /// <param name="s">Der zu parsende string.</param>
        /// <returns>ein int? value.</returns>
        private static int? ParseNullableInt(string s)
        {
            // Null or blank text gives null. Otherwise int.Parse uses the current culture and
            // allows surrounding whitespace, so " 12 " gives 12, "abc" throws FormatException and
            // "3000000000" throws OverflowException.
            if (string.IsNullOrWhiteSpace(s))
            {
                return null;
            }
            else
            {
                return int.Parse(s);
            }
        }

        /// <summary>
        /// Erstellt aus einem string einen bool- oder null, wenn der String leer ist.
        /// </summary>
        /// <param name="s">Der zu parsende string.</param>
        /// <returns>ein bool? value.</returns>
        private static bool? ParseNullableBool(string s)
        {
            // Null or blank text gives null. bool.Parse accepts only true or false in any letter
            // case, with surrounding whitespace allowed, so "1" or "yes" throws FormatException.
            if (string.IsNullOrWhiteSpace(s))
            {
                return null;
            }
            else
            {
                return bool.Parse(s);
            }
        }

        /// <summary>
        /// Erstellt aus einem XmlElement als string ein DateTimeOffset mit spezifischem Format.
        /// </summary>
        /// <param name="xmlAttributeName">Attribut Bezeichung.</param>
        /// <param name="xElement">Das XmlElement in dem nach dem Attribut gesucht wird.</param>
        /// <param name="isRequired">
        /// <paramref name="xmlAttributeName"/>
        /// required.
        /// </param>
        /// <param name="format"> Ein Gültiger DateTimeOffset-Format String. </param>
        /// <returns>DateTimeOffset im spezifischem Format, wenn ein Wert vorhanden ist, sonst null.</returns>
        private static DateTimeOffset? ParseExactNullableDateTime(string xmlAttributeName, XElement xElement, bool isRequired, string format)
        {
            // Follows EnumParseExact's rule. A required attribute, or any non-blank text, must
            // match format exactly under the invariant culture or an ArgumentException is thrown.
            // An optional attribute that is missing or blank gives null.
            var value = ProfilXmlFactoryService.GetXAttribute(xElement, xmlAttributeName, isRequired)?.Value;

            if (isRequired || !string.IsNullOrWhiteSpace(value))
            {
                // AssumeLocal applies the machine's local offset when the format carries no offset
                // of its own, so the resulting instant depends on the time zone of the machine
                // running the parse.
                if (!DateTimeOffset.TryParseExact(value, format, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out var dateTimeOffset))
                {
                    throw new ArgumentException($"{xmlAttributeName}-Attribut ungueltiger Wert.");
                }

                return dateTimeOffset;
            }

            return default(DateTimeOffset?);
        }
    }
}
