/*
 * Terminal adapter for a web application reached through the DataHub, built on the shared
 * DataHubTerminalAdapter base. It reads booking events (BuchungModel) from the hub and pushes a
 * serialized time-recording profile as base data. Most device queries return fixed empty or
 * neutral values, and the identity used for sending comes from the serial number initialised with
 * the "WebApp" prefix in Init. The licence check counts valid ID cards against a default limit or
 * a per-serial-number limit and stores the outcome in the shared state under _LockStateObject. A
 * successful base-data send resets the card send states and then marks each card that was sent.
 */
using RENBETIX.Extensions.ZEProfil.Abstracts.Models;
using RENBETIX.Extensions.ZEProfil.XmlSchemas;
using RENBETIX.Extensions.ZW.Abstracts.Models;
using RENBETIX.TService.BusinessLayer.Interface;
using RENBETIX.TService.BusinessLayer.Service;
using RENBETIX.TService.ComponentDataHub.Interfaces;
using RENBETIX.TService.ComponentDataHub.Interfaces.ClientServices;
using RENBETIX.TService.Configuration;
using RENBETIX.TService.Licence;
using RENBETIX.TService.Licence.Models;
using RENBETIX.TService.TerminalLayer.Models;

using DataHub.Service.NSwag;

using Newtonsoft.Json;

using System;
using System.Collections.Generic;
using System.Linq;

using TService;

using TS.TerminalAdapters.Interfaces.Enums;
using TS.TerminalAdapters.Interfaces.Models;

namespace TS.TerminalAdapters.TerminalAdapters
{
	/// <summary>
	/// ZK-Adapter
	/// </summary>
	public class RENBETIXWebApp : TS.TerminalAdapters.Interfaces.Models.DataHubTerminalAdapter
	{
		#region Attribute

		private readonly RENBETIX.TService.BusinessLayer.Interface.IZeiterfassungsprofilService _ZeiterfassungsprofilService;
		/// <summary>
		/// Prefix handed to InitSerialNumber in Init; the resulting serial number is the identity
		/// that sending and schema lookup later read.
		/// </summary>
		private readonly string _IdentityPrefix = $"WebApp";
		/// <summary>
		/// Card count allowed without any licence entry: a terminal group with up to five valid
		/// cards counts as licensed even when no licence is passed.
		/// </summary>
		private readonly int _DefaultLicenceMaxIdCards = 5;

		#endregion

		#region Konstruktoren

		/// <summary>
		/// Konstruktor ZiTa-Adapter
		/// </summary>
		/// <param name="terminalEventService">NULL nicht erlaubt.</param>
		/// <param name="terminalModel">NULL nicht erlaubt.</param>
		/// <param name="zeiterfassungsprofilService">NULL nicht erlaubt.</param>
		/// <param name="selectListService">NULL nicht erlaubt.</param>
		/// <param name="authenticationLocalClientService"></param>
		public RENBETIXWebApp(RENBETIX.TService.BusinessLayer.Interface.IIdCardService idCardService,
					ITerminalService terminalService,
					ITerminalEventService terminalEventService,
					TerminalModel terminalModel,
					RENBETIX.TService.BusinessLayer.Interface.IZeiterfassungsprofilService zeiterfassungsprofilService,
					RENBETIX.TService.BusinessLayer.Interface.ISelectListService selectListService,
					IIdentityManagementClientFactoryService identityManagementClientFactoryService,
					IAuthenticationService authenticationLocalClientService,
					RENBETIX.TService.BusinessLayer.Interface.IMappingTEExtendedService selectListTEMappingService,
					IDeviceAuthenticationV2Service deviceAuthenticationV2Service,
					IDataHubConnectionService dataHubConnectionService)
					: base(idCardService, terminalService, terminalEventService, terminalModel, identityManagementClientFactoryService, authenticationLocalClientService, selectListService, selectListTEMappingService, deviceAuthenticationV2Service, dataHubConnectionService)
		{
			// Only the profile service is checked here; the remaining services go to the base
			// constructor.
			_ZeiterfassungsprofilService = zeiterfassungsprofilService ?? throw new ArgumentNullException(nameof(zeiterfassungsprofilService));
		}

		#endregion

		#region Methoden

		public override void Init()
		{
			base.Init();

			// SendBaseDataToDataHub returns Error while _DataHubConnectionModel.SerialNumber is
			// blank, so this call comes before any send.
			_DataHubConnectionModel.InitSerialNumber(_IdentityPrefix);
		}

		public override TSGetTEResult ReceiveTerminalEvents(bool forceAll = false)
		{
			// Fixes the hub payload type to BuchungModel;
			// CreateTerminalEventModelFromDataHubEventModel converts only that type and logs and
			// drops any other.
			return ReceiveTerminalEvents<BuchungModel>(forceAll);
		}

		public override TSSubSet[] CreateSubSetsGetOpModeFromDevice(TSGetOPModeFromDeviceActions fromDeviceActions, int priority)
		{
			return Array.Empty<TSSubSet>();
		}

		/// <summary>
		/// Reports success without contacting a device; the string getters below likewise return
		/// empty strings, and the event count is -1.
		/// </summary>
		public override bool ReceiveTerminalInfo()
		{
			return true;
		}

		public override int ReceiveTerminalEventCount()
		{
			return -1;
		}

		public override string ReceiveSerialNumber()
		{
			return string.Empty;
		}
		public override string ReceiveFirmwareVersion()
		{
			return string.Empty;
		}
		public override string ReceiveControllerType()
		{
			return string.Empty;
		}
		public override string ReceiveHost()
		{
			return string.Empty;
		}

		public override bool CheckTerminalLicence(TSLicence licence)
		{
			bool result = false;
			// Starts from the default limit, which a matching serial-number licence may replace
			// later. maxIdCards and idCardCount are declared outside the try so the finally block
			// can log them.
			int maxIdCards = _DefaultLicenceMaxIdCards;
			int idCardCount = 0;

			try
			{
				try
				{
					// If counting fails, the exception is only logged and idCardCount stays 0,
					// which then passes the default limit.
					var allIdCards = _IdCardService.GetAllValidForTerminalGroup(_Device.TGroup);
					if (allIdCards != null)
					{
						idCardCount = allIdCards.Length;
					}
				}
				catch (Exception ex)
				{
					TSEnvironment.DbLogger.LogEvent(TSLogCategories.Exception,
						 TSEnvironment.ResMgr.GetString("sTerminalLicence"),
						 ex.Message,
						 _Device.DeviceId,
						 _Device.Protocol.ToString());
				}

				// Early exit when the default limit holds. For example, 4 cards against 5 returns
				// true without consulting the licence, so a licence entry is only read when there
				// are more than five cards.
				result = idCardCount <= maxIdCards;
				if (result)
				{
					return result;
				}

				// With a null licence, a blank device serial number, or no matching licence entry,
				// result stays false from the default check above.
				if (licence == null)
				{
					return result;
				}

				if (string.IsNullOrWhiteSpace(_Device.SerialNumber))
				{
					TSEnvironment.DbLogger.LogEvent(TSLogCategories.TerminalLicenceError,
						 TSEnvironment.ResMgr.GetString("sTerminalLicence"),
						 "Seriennummer fehlt.",
						 _Device.DeviceId,
						 _Device.Protocol.ToString());

					return result;
				}

				// Matches the trimmed device serial number case-insensitively and takes the first
				// entry. An exception here leaves result false; the finally block records that
				// before the exception propagates.
				TSSerialNumberLicence serialNumberLicence = licence.SerialNumberLicences.FirstOrDefault(m => m.SerialNumber.Equals(_Device.SerialNumber.Trim(), StringComparison.OrdinalIgnoreCase));
				if (serialNumberLicence == null)
				{
					TSEnvironment.DbLogger.LogEvent(TSLogCategories.TerminalLicenceInfo,
						 TSEnvironment.ResMgr.GetString("sTerminalLicence"),
						 "Seriennummer nicht in Lizenzdatei gefunden.",
						 _Device.DeviceId,
						 _Device.Protocol.ToString());
					return result;
				}
				maxIdCards = serialNumberLicence.MaxCountIdCard;

				// Re-evaluates against the licence limit. For example, 12 cards with
				// MaxCountIdCard 20 is valid, while 7 cards with MaxCountIdCard 3 is not.
				result = idCardCount <= maxIdCards;

				return result;

			}
			finally
			{
				// Runs on every return and exception path, so each check is logged with the final
				// limit and count. It also stores the outcome in _State.IsLicensed.
				if (!result)
				{
					TSEnvironment.DbLogger.LogEvent(TSLogCategories.TerminalLicenceError,
						 TSEnvironment.ResMgr.GetString("sTerminalLicence"),
						 $"Lizenz ungueltig. Maximale Anzahl IdCards={maxIdCards}. Aktuell={idCardCount}",
						 _Device.DeviceId,
						 _Device.Protocol.ToString(), "Invalid", 0);
				}
				else
				{
					TSEnvironment.DbLogger.LogEvent(TSLogCategories.TerminalLicenceInfo,
						 TSEnvironment.ResMgr.GetString("sTerminalLicence"),
						 $"Lizenz gueltig. Max IdCards={maxIdCards}",
						 _Device.DeviceId,
						 _Device.Protocol.ToString(), "Valid", 0);
				}

				// _State is shared with other code that locks on _LockStateObject, so the flag is
				// written under that lock.
				lock (_LockStateObject)
				{
					_State.IsLicensed = result;
				}
			}
		}

		protected override TerminalEventModel TryParseUnparsedTerminalEventModel(TerminalEventModel unparsedEventModel)
		{
			// Re-parses stored unparsed events as bookings, the same payload type
			// ReceiveTerminalEvents uses.
			return TryParseUnparsedTerminalEventModel<BuchungModel>(unparsedEventModel);
		}

		/// <summary>
		/// Maps the data model to TerminalEventModel for the web application.
		/// </summary>
		/// <param name="dataHubEventModel">The data model to map from.</param>
		protected override TerminalEventModel CreateTerminalEventModelFromDataHubEventModel<T>(T dataHubEventModel, Guid? dataModelId)
		{
			if (dataHubEventModel == null)
			{
				throw new ArgumentNullException(nameof(dataHubEventModel));
			}

			// A generic T cannot be cast directly to BuchungModel. Convert.ChangeType hands back
			// the same instance when its runtime type already matches, which this type check
			// ensures.
			if (typeof(T) == typeof(BuchungModel))
			{
				var buchung = (BuchungModel)Convert.ChangeType(dataHubEventModel, typeof(BuchungModel));
				return CreateTerminalEventModelFromBuchungModel(buchung, dataModelId);
			}

			TSEnvironment.DbLogger.LogEvent(TSLogCategories.InfoParseTE,
						 TSEnvironment.ResMgr.GetString("sParseTE"),
						 "Ignoriere Terminalereignis. DataModel-Typ '" + typeof(T).Name + "' nicht unterstützt.",
						 _Device.DeviceId,
						 _Device.Protocol.ToString());

			// Unsupported payload types produce a logged notice and a null result instead of an
			// exception.
			return null;
		}

		protected override string CheckLastHeartbeat()
		{
			return null;
		}

		protected override EnumSendMessageResultTypes SendBaseDataToDataHub(out string lastErrorMsg)
		{
			lastErrorMsg = string.Empty;

			// Without a serial number there is no identity to address the message to, so the
			// method stops before building the profile.
			if (string.IsNullOrWhiteSpace(_DataHubConnectionModel.SerialNumber))
			{
				TSEnvironment.DbLogger.LogEvent(TSLogCategories.ConfigureTerminalStd | TSLogCategories.ConfigureTerminalError,
						 TSEnvironment.ResMgr.GetString("sSendBaseData"),
						 "Terminalseriennummer fehlt",
						 _Device.DeviceId,
						 _Device.Protocol.ToString());
				lastErrorMsg = "Terminalseriennummer/Identität fehlt";
				return EnumSendMessageResultTypes.Error;
			}

			try
			{
				// The configured schema version is passed as both version arguments;
				// GetZEProfilSchemaVersion falls back to the library default when no valid setting
				// exists.
				var schemaVersion = GetZEProfilSchemaVersion();
				var zeiterfassungsprofilTSModel = _ZeiterfassungsprofilService.Get(
					 _Device.DeviceId,
					 _DataHubConnectionModel.MandantToken,
					 schemaVersion,
					 schemaVersion,
					 false);

				// A null result or a result without a profile model is treated as a failed
				// document generation, with the message both logged and returned.
				if (zeiterfassungsprofilTSModel?.ZeiterfassungsprofilModel == null)
				{
					lastErrorMsg = "Generierung ZEProfil-Dokument fehlgeschlagen.";
					TSEnvironment.DbLogger.LogEvent(TSLogCategories.ConfigureTerminalStd | TSLogCategories.ConfigureTerminalError,
						 TSEnvironment.ResMgr.GetString("sSendBaseData"),
						 $"lastErrorMsg {lastErrorMsg}",
						 _Device.DeviceId,
						 _Device.Protocol.ToString());
					return EnumSendMessageResultTypes.Error;
				}

				string identity = _DataHubConnectionModel.SerialNumber;

				TSEnvironment.DbLogger.LogEvent(TSLogCategories.ConfigureTerminalStd | TSLogCategories.ConfigureTerminalInfo,
						 TSEnvironment.ResMgr.GetString("sSendBaseData"),
						 "ZeiterfassungsprofilTSModel erzeugt.",
						 _Device.DeviceId,
						 _Device.Protocol.ToString());
				// If the profile equals the last one sent for this identity, nothing is
				// transmitted and the card states are left as they are.
				if (EqualsZeiterfassungsprofilprofilWithLastSended(zeiterfassungsprofilTSModel.ZeiterfassungsprofilModel, identity))
				{
					// Nur bei aktuellem Profil OK zurück, andernfalls ggf. vorher senden

					TSEnvironment.DbLogger.LogEvent(TSLogCategories.InfoParseTE,
						 TSEnvironment.ResMgr.GetString("sSendBaseData"),
						 "Kein Senden notwendig. Keine Änderungen an Basisdaten seit dem letzten Senden.",
						 _Device.DeviceId,
						 _Device.Protocol.ToString(),
						 TSSetToDeviceResult.NoEffect.ToString(), 0);
					return EnumSendMessageResultTypes.NotSentNoChanges;
				}

				//Serialize the C# object into a JSON string
				var dataHubMessageData = JsonConvert.SerializeObject(zeiterfassungsprofilTSModel.ZeiterfassungsprofilModel);
				// The profile's type name is passed separately as the message tag, while the
				// message's own Tag stays null; its timestamp is the profile's creation time.
				var dataHubMessageTag = zeiterfassungsprofilTSModel.ZeiterfassungsprofilModel.GetType().Name;

				var messages = new List<DataHubSendMessagesDataModel>()
				{
					 new DataHubSendMessagesDataModel()
					 {
						 Data = dataHubMessageData,
						 Tag = null,
						 TimeStamp = zeiterfassungsprofilTSModel.ZeiterfassungsprofilModel.Created
					 }
				};

				// SendMessagesToDataHub reports failure as a non-empty string, which becomes
				// lastErrorMsg and produces Error before anything is written to the log file or
				// card states.
				lastErrorMsg = SendMessagesToDataHub(messages, dataHubMessageTag, identity);
				if (!string.IsNullOrWhiteSpace(lastErrorMsg))
				{
					return EnumSendMessageResultTypes.Error;
				}

				WriteToLogFile(zeiterfassungsprofilTSModel.DokumentBuffer, TSTerminal.EnumSendLogFilenameType.SendMessage | TSTerminal.EnumSendLogFilenameType.DataSchema);

				TSEnvironment.DbLogger.LogEvent(TSLogCategories.ConfigureTerminalStd | TSLogCategories.ConfigureTerminalInfo,
						 TSEnvironment.ResMgr.GetString("sSendBaseData"),
						 "ZeiterfassungsprofilTSModel gesendet.",
						 _Device.DeviceId,
						 _Device.Protocol.ToString(),
						 TSSetToDeviceResult.NoEffect.ToString(), 0);

				// Resetting all card states before marking the sent cards matters: in the reverse
				// order the reset would wipe the fresh send markers.
				_IdCardService.ResetAllIdCardStatesForTerminal(_Device.DeviceId);

				// Only identification media contained in the sent profile are marked as sent. A
				// profile without an employee section passes null, which the helper logs and
				// ignores.
				UpdateIdCardStatesLastSendSuccessful(zeiterfassungsprofilTSModel.ZEProfil.ZEMitarbeiterProfil?.ZEMitarbeiter);

				TSEnvironment.DbLogger.LogEvent(TSLogCategories.InfoParseTE,
						 TSEnvironment.ResMgr.GetString("sSendBaseData"),
						 $"Basisdaten erfolgreich gesendet. " +
						 $"Personen={zeiterfassungsprofilTSModel.ZEProfil.ZEMitarbeiterProfil?.ZEMitarbeiter?.Count} " +
						 $"Identity='{identity}' " +
						 $"MandantToken={(string.IsNullOrEmpty(_DataHubConnectionModel.MandantToken) ? "fehlt" : "gesetzt")}",
						 _Device.DeviceId,
						 _Device.Protocol.ToString(),
						 TSSetToDeviceResult.NoEffect.ToString(), 0);

				return EnumSendMessageResultTypes.Success;
			}
			catch (Exception ex)
			{
				// Any exception during profile build or send ends as Error, with its message
				// returned in lastErrorMsg.
				lastErrorMsg = ex.Message;
				TSEnvironment.DbLogger.LogEvent(TSLogCategories.Exception,
					TSEnvironment.ResMgr.GetString("sSendBaseData"), $"{ex}");
			}

			return EnumSendMessageResultTypes.Error;
		}

		/// <summary>
		/// Reads the schema version configured for this serial number. A blank setting, a value not
		/// among the supported schema versions, or a value Version.Parse rejects all end in the
		/// library default; the last two are logged as exceptions.
		/// </summary>
		private Version GetZEProfilSchemaVersion()
		{
			try
			{
				var schemaVersionValue = TerminalSettings.GetZeiterfassungsprofilSchemaVersion(_DataHubConnectionModel.SerialNumber);
				if (!string.IsNullOrWhiteSpace(schemaVersionValue))
				{
					// A configured value must appear exactly in the supported list, and that check
					// runs before parsing.
					var isVersionSupported = RENBETIX.Extensions.ZEProfil.XmlSchemas.Consts.GetAllXsdZEProfilSchemaVersionen().FirstOrDefault(v => v == schemaVersionValue) != null;
					if (!isVersionSupported)
					{
						throw new Exception("Invalid ZeiterfassungsprofilSchemaVersion '" + schemaVersionValue + "'");
					}

					TSEnvironment.DbLogger.LogEvent(TSLogCategories.ConfigureTerminalStd | TSLogCategories.ConfigureTerminalInfo,
						TSEnvironment.ResMgr.GetString("sSendBaseData"),
						$"Using ZeiterfassungsprofilSchemaVersion '{schemaVersionValue}' for SerialNumber '{_DataHubConnectionModel.SerialNumber}'.",
						_Device.DeviceId,
						_Device.Protocol.ToString());

					return Version.Parse(schemaVersionValue);
				}
			}
			catch (Exception ex)
			{
				TSEnvironment.DbLogger.LogEvent(TSLogCategories.ConfigureTerminalException,
						 TSEnvironment.ResMgr.GetString("sSendBaseData"),
						 $"GetSchemaVersion: {ex}",
						 _Device.DeviceId,
						 _Device.Protocol.ToString());
			}

			return RENBETIX.Extensions.ZEProfil.XmlSchemas.Consts.DefaultZEProfilSchemaVersion;
		}

		/// <summary>
		/// Walks every employee in the sent profile and updates the send state of each
		/// identification medium. An employee without a medium list is logged and skipped so the
		/// remaining employees are still processed.
		/// </summary>
		private void UpdateIdCardStatesLastSendSuccessful(List<ZEMitarbeiterModel> zeMitarbeiterModels)
		{
			if (zeMitarbeiterModels == null)
			{
				TSEnvironment.DbLogger.LogEvent(TSLogCategories.ConfigureTerminalError,
						 TSEnvironment.ResMgr.GetString("sError"),
						 "zeMitarbeiterModels null. IdCardSetState nicht aktualisiert.",
						 _Device.DeviceId,
						 _Device.Protocol.ToString());
				return;
			}
			foreach (var zeMitarbeiterModel in zeMitarbeiterModels)
			{
				if (zeMitarbeiterModel.ZEIdentmediumList == null)
				{
					TSEnvironment.DbLogger.LogEvent(TSLogCategories.ConfigureTerminalError,
						 TSEnvironment.ResMgr.GetString("sError"),
						 "ZEIdentmediumList null. IdCardSetState nicht aktualisiert.",
						 _Device.DeviceId,
						 _Device.Protocol.ToString());
					continue;
				}

				foreach (var zeIdentmediumModel in zeMitarbeiterModel.ZEIdentmediumList)
				{
					UpdateIdCardSetStateLastSendTime(zeIdentmediumModel);
				}
			}
		}
		/// <summary>
		/// Records that one identification medium reached the terminal. A medium unknown to the
		/// card service is skipped silently. Exceptions are logged and not rethrown, so one failing
		/// card does not stop the loop in UpdateIdCardStatesLastSendSuccessful.
		/// </summary>
		private void UpdateIdCardSetStateLastSendTime(ZEIdentmediumModel identMediumModel)
		{
			if (identMediumModel == null)
			{
				TSEnvironment.DbLogger.LogEvent(TSLogCategories.ConfigureTerminalError,
						 TSEnvironment.ResMgr.GetString("sError"),
						 $"IdentMedium null. IdCardSetState nicht aktualisiert.",
						 _Device.DeviceId,
						 _Device.Protocol.ToString());
				return;
			}

			try
			{
				var IdCard = _IdCardService.GetByIdentmedium(identMediumModel.Data, false);
				if (IdCard == null)
				{
					return;
				}

				var idCardSetState = _IdCardService.GetIdCardState(_Device.DeviceId, IdCard.CardCode);

				// Clears the pending-send flag and update mode, and stores when and what was sent.
				// This lets later sends treat the card as current on this terminal.
				idCardSetState.LastSendTime = DateTime.Now;
				idCardSetState.ToSendNow = false;
				idCardSetState.UpdateEffectMode = TSUpdateEffectModes.None;
				idCardSetState.ValidityInLastSetting = true;
				idCardSetState.LastSendData = $"Key='{identMediumModel.Data}' Label='{identMediumModel.Beschreibung}' Typ='{identMediumModel.Type}'";
				// The last update time is copied only when the card has one; otherwise the state
				// keeps its previous value.
				if (IdCard.LastTSUpdate.HasValue)
				{
					idCardSetState.LastTSUpdateInLastSetting = IdCard.LastTSUpdate.Value;
				}

				// A null return from EditIdCardState is the failure signal here; it is logged, and
				// no exception is raised.
				var rc = _IdCardService.EditIdCardState(idCardSetState);
				if (rc == null)
				{
					TSEnvironment.DbLogger.LogEvent(TSLogCategories.ConfigureTerminalError,
						 TSEnvironment.ResMgr.GetString("sError"),
						 $"IdentMedium = '{identMediumModel.Data}' Fehler beim Aktualisieren IdCardSetState.",
						 _Device.DeviceId,
						 _Device.Protocol.ToString());
				}
			}
			catch (Exception ex)
			{
				TSEnvironment.DbLogger.LogEvent(TSLogCategories.ConfigureTerminalException,
						 TSEnvironment.ResMgr.GetString("sException"),
						 $"IdentMedium = '{identMediumModel.Data}' {ex}",
						 _Device.DeviceId,
						 _Device.Protocol.ToString());
			}
		}

		#endregion
	}
}
