// Stands in for RENBETIX.TService.BusinessLayer.Interface.TerminalEventModel of the TService host (absent): one terminal event (table TE with its TEExtended values).
using System;
using System.Collections.Generic;
using TService;

namespace RENBETIX.TService.BusinessLayer.Interface
{
    public class TerminalEventModel
    {
        public int TEventId { get; set; }

        public int RefDeviceId { get; set; }

        public string CardCode { get; set; }

        public string Pin { get; set; }

        public TEventTypes TEventType { get; set; }

        public TESubTypes TESubType { get; set; }

        public DateTimeOffset TEventTime { get; set; }

        public DateTime TEGetTime { get; set; }

        public DateTime? TEParseTime { get; set; }

        public TEStorageStates TEStorageState { get; set; }

        public string TEParFG { get; set; }

        public int? RefEntranceId { get; set; }

        public int? DoorNo { get; set; }

        public int? ReaderNo { get; set; }

        public double? Latitude { get; set; }

        public double? Longitude { get; set; }

        public string UnparsedTE { get; set; }

        public string ExternalToken { get; set; }

        public string Extended1 { get; set; }

        public string Extended2 { get; set; }

        public string Extended3 { get; set; }

        public string Extended4 { get; set; }

        public string Extended5 { get; set; }

        public string Extended6 { get; set; }

        public List<TerminalEventExtendedModel> ExtendedValues { get; set; }
    }

    public class TerminalEventExtendedModel
    {
        public string FieldName { get; set; }

        public string FieldValue { get; set; }
    }
}
