/*
 * Converts a time-recording profile between raw XML bytes and its model, in both directions, and
 * reports problems as a list of validation messages instead of throwing. Only a null argument
 * throws. Load parses the bytes with DTD processing prohibited and no resolver, optionally
 * validates the document against an embedded XSD chosen by the document's version attribute, and
 * then hands it to the model factory. Save runs range checks on the model, builds the XDocument
 * through the XML factory, optionally validates it, and writes UTF-8 bytes without a byte order
 * mark. Whenever any Error-level message exists, the result carries a null payload together with
 * all collected messages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using RENBETIX.Extensions.ZEProfil.Abstracts.Enums;
using RENBETIX.Extensions.ZEProfil.Abstracts.Models;
using RENBETIX.Extensions.ZEProfil.Resources;
using RENBETIX.Extensions.ZEProfil.XmlSchemas;

namespace RENBETIX.Extensions.ZEProfil.Services
{
    /// <summary>
    /// Stateless facade: every call builds its own message list, so calls share no state and can
    /// run in any order.
    /// </summary>
    public static class ProfilService
    {
        /// <summary>
        /// The returned model is null exactly when at least one Error-level message was collected;
        /// schema warnings are returned alongside a successfully built model.
        /// </summary>
        public static ZELoadResultModel Load(byte[] xmlContent, bool isEnabledSchemaValidation = false)
        {
            if (xmlContent == null)
            {
                throw new ArgumentNullException(nameof(xmlContent));
            }

            List<ZEValidationMessageModel> messages = new List<ZEValidationMessageModel>();

            XDocument xDocument;

            try
            {
                // Prohibit makes any input with a DOCTYPE throw during parsing, and a null
                // XmlResolver keeps the reader from fetching external resources; IgnoreWhitespace
                // drops whitespace-only text nodes before the factory reads the document.
                XmlReaderSettings xmlReaderSettings = new XmlReaderSettings() { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null, IgnoreWhitespace = true };
                using (MemoryStream memoryStreamContent = new MemoryStream(xmlContent))
                {
                    using (XmlReader xmlReader = XmlReader.Create(memoryStreamContent, xmlReaderSettings))
                    {
                        xDocument = XDocument.Load(xmlReader);
                    }
                }

                // Schema validation runs before the factory so an invalid document stops here;
                // warnings alone do not stop the load.
                if (isEnabledSchemaValidation)
                {
                    messages.AddRange(ValidateXDocument(xDocument));
                    if (messages.Count(vm => vm.Level == ZEValidationMessageLevelEnum.Error) > 0)
                    {
                        return new ZELoadResultModel(null, messages);
                    }
                }
            }
            catch (Exception ex)
            {
                // Malformed XML, a missing embedded XSD and failures while setting up the schema
                // all end up here as one Code 1 error carrying the exception text.
                messages.Add(new ZEValidationMessageModel() { Code = 1, Message = ex.Message, Level = ZEValidationMessageLevelEnum.Error });
                return new ZELoadResultModel(null, messages);
            }

            ZEProfilModel zEProfilModel = null;

            try
            {
                // A factory exception is turned into an error message instead of propagating,
                // leaving the model null.
                zEProfilModel = ProfilModelFactoryService.CreateZEProfilModel(xDocument);
            }
            catch (Exception ex)
            {
                messages.Add(new ZEValidationMessageModel() { Code = 1, Message = ex.Message, Level = ZEValidationMessageLevelEnum.Error });
            }

            // This check catches the factory failure added above. Example: schema validation
            // yields two warnings and the factory succeeds, so the count is 0 and the model is
            // returned with both warnings.
            if (messages.Count(vm => vm.Level == ZEValidationMessageLevelEnum.Error) > 0)
            {
                return new ZELoadResultModel(null, messages);
            }

            return new ZELoadResultModel(zEProfilModel, messages);
        }

        /// <summary>
        /// Mirrors Load in reverse: model checks, document creation, optional schema validation,
        /// then serialization; any Error-level message yields null bytes.
        /// </summary>
        public static ZESaveResultModel Save(ZEProfilModel zeProfil, bool isEnabledSchemaValidation = false)
        {
            if (zeProfil == null)
            {
                throw new ArgumentNullException(nameof(zeProfil));
            }

            // The model range checks always run, regardless of the validation flag, and they run
            // before any XML is built.
            List<ZEValidationMessageModel> messages = ValidateProfil(zeProfil);
            if (messages.Count(vm => vm.Level == ZEValidationMessageLevelEnum.Error) > 0)
            {
                return new ZESaveResultModel(null, messages);
            }

            XDocument xDocument;
            try
            {
                xDocument = ProfilXmlFactoryService.CreateXDocument(zeProfil);
                if (xDocument == null)
                {
                    // A null document from the factory is reported as a Code 0 error rather than
                    // letting the later Save call fail.
                    messages.Add(new ZEValidationMessageModel() { Code = 0, Level = ZEValidationMessageLevelEnum.Error, Message = "Error Create Xml-Document" });
                    return new ZESaveResultModel(null, messages);
                }

                // Validating the generated document checks the factory's output against the XSD
                // for the version attribute it wrote.
                if (isEnabledSchemaValidation)
                {
                    messages.AddRange(ValidateXDocument(xDocument));
                    if (messages.Count(vm => vm.Level == ZEValidationMessageLevelEnum.Error) > 0)
                    {
                        return new ZESaveResultModel(null, messages);
                    }
                }
            }
            catch (Exception ex)
            {
                messages.Add(new ZEValidationMessageModel() { Code = 1, Message = ex.Message, Level = ZEValidationMessageLevelEnum.Error });
                return new ZESaveResultModel(null, messages);
            }

            try
            {
                byte[] xmlContent = null;
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    // UTF8Encoding(false) writes UTF-8 without a byte order mark, so the bytes
                    // start directly with the XML declaration.
                    using (XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, new UTF8Encoding(false)))
                    {
                        xDocument.Save(xmlTextWriter);
                        // Flushing pushes buffered writer output into the stream before ToArray
                        // copies it; without it the byte array could be truncated.
                        xmlTextWriter.Flush();
                        // ToArray copies the whole buffer regardless of the stream position.
                        xmlContent = memoryStream.ToArray();
                        memoryStream.Flush();
                    }
                }
                if (xmlContent == null)
                {
                    messages.Add(new ZEValidationMessageModel() { Code = 0, Level = ZEValidationMessageLevelEnum.Error, Message = "Error Save Xml-Document" });
                    return new ZESaveResultModel(null, messages);
                }
                else
                {
                    return new ZESaveResultModel(xmlContent, messages);
                }
            }
            catch (Exception ex)
            {
                // Write failures become a Code 1 error, and control falls through to the null
                // result below.
                messages.Add(new ZEValidationMessageModel() { Code = 1, Message = ex.Message, Level = ZEValidationMessageLevelEnum.Error });
            }

            return new ZESaveResultModel(null, messages);
        }

        /// <summary>
        /// These four lookups pass straight through to Consts and add no logic of their own.
        /// </summary>
        public static string[] GetAllFirmwareVersionen()
        {
            return Consts.GetAllFirmwareVersionen();
        }

        public static string[] GetAllSelectableFirwareVersionen(string actualFirmeware)
        {
            return Consts.GetAllSelectableFirwareVersionen(actualFirmeware);
        }

        public static string[] GetAllXsdZEProfilSchemaVersionen()
        {
            return Consts.GetAllXsdZEProfilSchemaVersionen();
        }

        public static string GetXsdZEProfilSchemaVersionForFirmwareVersion(string firmwareVersion)
        {
            return Consts.GetXsdZEProfilSchemaVersionForFirmwareVersion(firmwareVersion);
        }

        /// <summary>
        /// Two nulls count as equal and exactly one null as unequal. Otherwise the Data lengths are
        /// compared first as a quick rejection before Equals decides.
        /// </summary>
        public static bool EqualsZeiterfassungsprofil(ZeiterfassungsprofilModel zeProfilModel1, ZeiterfassungsprofilModel zeProfilModel2)
        {
            // BEGIN Check on null.
            if ((zeProfilModel1 == null) && (zeProfilModel2 == null))
            {
                return true;
            }
            if ((zeProfilModel1 == null) && (zeProfilModel2 != null))
            {
                return false;
            }
            if ((zeProfilModel1 != null) && (zeProfilModel2 == null))
            {
                return false;
            }
            // END Check on null.

            // BEGIN Check on data.
            if (zeProfilModel1.Data.Length != zeProfilModel2.Data.Length)
            {
                return false;
            }
            return (zeProfilModel1.Data.Equals(zeProfilModel2.Data));
            // END Check on data.
        }

        #region Private Member Functions
        /// <summary>
        /// Picks the XSD by reading the document's version attribute, mapping it to a resource name
        /// and opening that manifest resource of this assembly. Messages raised by the validation
        /// handler leave Code unset, unlike the other messages in this class.
        /// </summary>
        private static List<ZEValidationMessageModel> ValidateXDocument(XDocument xDocument)
        {
            List<ZEValidationMessageModel> messages = new List<ZEValidationMessageModel>();

            if (xDocument == null)
            {
                messages.Add(new ZEValidationMessageModel() { Code = 1, Message = "XML-Document null or empty.", Level = ZEValidationMessageLevelEnum.Error });
                return messages;
            }

            var zeProfilVersion = ProfilXmlFactoryService.GetZEProfilVersionAttribute(xDocument);
            string xsdFileNameForZEProfilSchemaVersion = Consts.GetXsdFileNameForZEProfilSchemaVersion(zeProfilVersion.Value);
            using (Stream xsdFileStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(xsdFileNameForZEProfilSchemaVersion))
            {
                // An absent resource throws here; both callers invoke this method inside their try
                // blocks, which turn the exception into a Code 1 error.
                if (xsdFileStream == null)
                {
                    throw new ArgumentNullException(nameof(xsdFileStream));
                }

                XmlSchemaSet xmlSchemaSet = new XmlSchemaSet();
                xmlSchemaSet.Add(null, XmlReader.Create(xsdFileStream));
                // Compiling before Validate surfaces problems in the schema itself as exceptions
                // here, not as document validation messages.
                xmlSchemaSet.Compile();

                // Passing a handler makes Validate report each issue through the callback instead
                // of throwing on the first one, so every error and warning is collected.
                xDocument.Validate(xmlSchemaSet, (sender, e) =>
                {
                    switch (e.Severity)
                    {
                        case XmlSeverityType.Error:
                            messages.Add(new ZEValidationMessageModel() { Level = ZEValidationMessageLevelEnum.Error, Message = e.Message });
                            break;

                        case XmlSeverityType.Warning:
                            messages.Add(new ZEValidationMessageModel() { Level = ZEValidationMessageLevelEnum.Warning, Message = e.Message });
                            break;

                        default:
                            break;
                    }
                });
            }

            return messages;
        }

        /// <summary>
        /// Gathers all model-level checks into one list; at present that is only
        /// ValidateZEProfilModel.
        /// </summary>
        private static List<ZEValidationMessageModel> ValidateProfil(ZEProfilModel zEProfilModel)
        {
            List<ZEValidationMessageModel> messages = new List<ZEValidationMessageModel>();
            messages.AddRange(ValidateZEProfilModel(zEProfilModel));
            return messages;
        }
        /// <summary>
        /// A property without a value is treated as not set and skips its check. The checks are
        /// independent, so one model can produce several Code 0 errors.
        /// </summary>
        private static List<ZEValidationMessageModel> ValidateZEProfilModel(ZEProfilModel zEProfilModel)
        {
            List<ZEValidationMessageModel> messages = new List<ZEValidationMessageModel>();

            // Check ranges for values on BookingOkSeconds.
            if (zEProfilModel.BookingOkSeconds.HasValue)
            {
                // A lifted comparison on the nullable value; the HasValue guard only makes
                // explicit that unset values are accepted.
                if (zEProfilModel.BookingOkSeconds < 0)
                {
                    messages.Add(new ZEValidationMessageModel() { Code = 0, Level = ZEValidationMessageLevelEnum.Error, Message = string.Format(ContractText.Err_InvalidValue, "BookingOkSeconds") });
                }
            }
            // Check ranges for values on BookingRepeatedPreventSeconds.
            if (zEProfilModel.BookingRepeatedPreventSeconds.HasValue)
            {
                if (zEProfilModel.BookingRepeatedPreventSeconds < 0)
                {
                    messages.Add(new ZEValidationMessageModel() { Code = 0, Level = ZEValidationMessageLevelEnum.Error, Message = string.Format(ContractText.Err_InvalidValue, "BookingRepeatedPreventSeconds") });
                }
            }
            // Check ranges for values on PinIdentifikationMinLength.
            if (zEProfilModel.PinIdentifikationMinLength.HasValue)
            {
                // The allowed range is 0 to 7 inclusive. Example: 8 fails, and 7 passes.
                if (zEProfilModel.PinIdentifikationMinLength < 0 || zEProfilModel.PinIdentifikationMinLength > 7)
                {
                    messages.Add(new ZEValidationMessageModel() { Code = 0, Level = ZEValidationMessageLevelEnum.Error, Message = string.Format(ContractText.Err_InvalidValue, "PinIdentifikationMinLength") });
                }
            }
            // Check ranges for values on PinIdentifikationMaxLength.
            if (zEProfilModel.PinIdentifikationMaxLength.HasValue)
            {
                if (zEProfilModel.PinIdentifikationMaxLength < 0 || zEProfilModel.PinIdentifikationMaxLength > 7)
                {
                    messages.Add(new ZEValidationMessageModel() { Code = 0, Level = ZEValidationMessageLevelEnum.Error, Message = string.Format(ContractText.Err_InvalidValue, "PinIdentifikationMaxLength") });
                }
            }
            // Check for MaxLength >= MinLength.
            if (zEProfilModel.PinIdentifikationMinLength.HasValue && zEProfilModel.PinIdentifikationMaxLength.HasValue)
            {
                // Runs only when both lengths are set, and reports under the MaxLength name.
                // Example: min 5 and max 3 gives 5 > 3 and adds an error even though each value is
                // within 0 to 7.
                if (zEProfilModel.PinIdentifikationMinLength > zEProfilModel.PinIdentifikationMaxLength)
                {
                    messages.Add(new ZEValidationMessageModel() { Code = 0, Level = ZEValidationMessageLevelEnum.Error, Message = string.Format(ContractText.Err_InvalidValue, "PinIdentifikationMaxLength") });
                }
            }
            // Check condition PinIdentifikationPrimary true - MinLength > 0.
            if (zEProfilModel.PinIdentifikationPrimary.HasValue)
            {
                if (zEProfilModel.PinIdentifikationPrimary.Value == true)
                {
                    // GetValueOrDefault treats a missing minimum as 0, so Primary true requires a
                    // minimum of at least 1. Example: min null becomes 0, 0 <= 0 is true, and an
                    // error is added.
                    if (zEProfilModel.PinIdentifikationMinLength.GetValueOrDefault() <= 0)
                    {
                        messages.Add(new ZEValidationMessageModel() { Code = 0, Level = ZEValidationMessageLevelEnum.Error, Message = string.Format(ContractText.Err_PinIdentifikationPrimary_InvalidValue, "PinIdentifikationPrimary") });
                    }
                }
            }
            // Check on Displaylanguage.
            if (null != zEProfilModel.DisplayLanguage && string.IsNullOrWhiteSpace(zEProfilModel.DisplayLanguage))
            {
                messages.Add(new ZEValidationMessageModel() { Code = 0, Level = ZEValidationMessageLevelEnum.Error, Message = string.Format(ContractText.Err_InvalidValue, "DisplayLanguage") });
            }

            return messages;
        }
        #endregion
    }
}
