/*
 * Translates an integer door-controller event code into the two values the terminal-event layer
 * uses: a TEventTypes flag set and a TESubTypes value. Each static method casts the integer to
 * EnumCTITCEventTypes and switches on it. Any code without a case, including integers outside the
 * enum (the cast does not validate them), leaves the method's starting value unchanged.
 */
using TService;

using TS.TerminalAdapters.Interfaces.Enums;


namespace TS.TerminalAdapters.Services
{
	public class MapperService : Interfaces.IMapperService
	{
		public static TService.TEventTypes MapRENBETIXTuerControllerEventTypeToTETypes(int tcEventType)
		{
			// Every result keeps the TTuer flag, and the cases only OR extra flags onto it. For
			// example, SabotageAlarmEin gives TTuer | TTuerRelais, TuerAlarmAus gives TTuer |
			// TOptional0, and any other code returns plain TTuer.
			TService.TEventTypes teType = TEventTypes.TTuer;

			// CL-1933 Events eindeutig unterscheiden und neue hinzufügen.

			switch ((TS.TerminalAdapters.Interfaces.Enums.EnumCTITCEventTypes)tcEventType)
			{
				case TS.TerminalAdapters.Interfaces.Enums.EnumCTITCEventTypes.TuerAlarmEin:
				case TS.TerminalAdapters.Interfaces.Enums.EnumCTITCEventTypes.SabotageAlarmEin:
					teType |= TEventTypes.TTuerRelais;
					break;
				case TS.TerminalAdapters.Interfaces.Enums.EnumCTITCEventTypes.TuerAlarmAus:
				case TS.TerminalAdapters.Interfaces.Enums.EnumCTITCEventTypes.SabotageAlarmAus:
					teType |= TEventTypes.TOptional0;
					break;
			}

			return teType;
		}
		/// <summary>
		/// isIdentifiedByPin matters only for ZutrittFreigeben; every other code ignores it. Codes
		/// without a case return TESubTypes.None, which the caller gets back unchanged.
		/// </summary>
		public static TService.TESubTypes MapRENBETIXTuerControllerEventTypeToTESubTypes(int tcEventType,
			bool isIdentifiedByPin = false)
		{
			TService.TESubTypes teType = TESubTypes.None;

			// CL-1933 Events eindeutig unterscheiden und neue hinzufügen.

			switch ((TS.TerminalAdapters.Interfaces.Enums.EnumCTITCEventTypes)tcEventType)
			{
				case TS.TerminalAdapters.Interfaces.Enums.EnumCTITCEventTypes.ZutrittFreigeben:
					// A granted access identified by PIN becomes AccessGranted, and any other
					// granted access becomes Accessed, so the same controller code yields two
					// different sub types.
					if (isIdentifiedByPin)
					{
						teType = TESubTypes.AccessGranted;
					}
					else
					{
						teType = TESubTypes.Accessed;
					}
					break;
				case TS.TerminalAdapters.Interfaces.Enums.EnumCTITCEventTypes.ZutrittVerweigern:
					teType = TESubTypes.AccessRejected;
					break;
				// Sabotage alarm codes map to the jamming sub types, and sabotage contact codes
				// map to the contact sub types, each as a matching start/stop pair.
				case TS.TerminalAdapters.Interfaces.Enums.EnumCTITCEventTypes.SabotageAlarmAus:
					teType = TESubTypes.TSabotageJammingAlarmStop;
					break;
				case TS.TerminalAdapters.Interfaces.Enums.EnumCTITCEventTypes.SabotageAlarmEin:
					teType = TESubTypes.TSabotageJammingAlarmStart;
					break;
				case TS.TerminalAdapters.Interfaces.Enums.EnumCTITCEventTypes.SabotageKontaktGeoeffnet:
					teType = TESubTypes.TSabotageContactAlarmStart;
					break;
				case TS.TerminalAdapters.Interfaces.Enums.EnumCTITCEventTypes.SabotageKontaktGeschlossen:
					teType = TESubTypes.TSabotageContactAlarmStop;
					break;
				case TS.TerminalAdapters.Interfaces.Enums.EnumCTITCEventTypes.TuerAlarmAus:
					teType = TESubTypes.TDoorAlarmRelayOpenMax;
					break;
				// Door alarm on maps to TDoorAlarmRelayTimeOut and door alarm off maps to
				// TDoorAlarmRelayOpenMax; these same two codes also add flags in the event-type
				// mapping above.
				case TS.TerminalAdapters.Interfaces.Enums.EnumCTITCEventTypes.TuerAlarmEin:
					teType = TESubTypes.TDoorAlarmRelayTimeOut;
					break;
				case TS.TerminalAdapters.Interfaces.Enums.EnumCTITCEventTypes.TuerGeoeffnet:
					teType = TESubTypes.TDoorOpen;
					break;
				case TS.TerminalAdapters.Interfaces.Enums.EnumCTITCEventTypes.TuerGeschlossen:
					teType = TESubTypes.TDoorClosed;
					break;
				case TS.TerminalAdapters.Interfaces.Enums.EnumCTITCEventTypes.TuerUeberwachungTimeout:
					teType = TESubTypes.TDoorOpenMaxStart;
					break;
				case TS.TerminalAdapters.Interfaces.Enums.EnumCTITCEventTypes.TürFreigebenTaster:
					teType = TESubTypes.TDoorOpenInfo;
					break;

				// Nicht 100 % sicher, ob diese Events vollständig an die Events vorher passen.
				case TS.TerminalAdapters.Interfaces.Enums.EnumCTITCEventTypes.ModulBoot:
				// Boot and online both become TDeviceStart, so the sub type alone does not tell
				// them apart.
				case TS.TerminalAdapters.Interfaces.Enums.EnumCTITCEventTypes.ModulOnline:
					teType = TESubTypes.TDeviceStart;
					break;
				case TS.TerminalAdapters.Interfaces.Enums.EnumCTITCEventTypes.BerechtigungsprofilUpdate:
					teType = TESubTypes.TUpdateLastActionTSDateTime;
					break;
				case TS.TerminalAdapters.Interfaces.Enums.EnumCTITCEventTypes.DORDALIXWriteCardDataFailed:
					teType = TESubTypes.TKFSWriteFailed;
					break;
				case TS.TerminalAdapters.Interfaces.Enums.EnumCTITCEventTypes.DORDALIXWriteCardDataSuccess:
					teType = TESubTypes.TKFSWriteSuccess;
					break;
			}

			return teType;
		}
	}
}
