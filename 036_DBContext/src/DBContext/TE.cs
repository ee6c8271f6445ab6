/*
 * One terminal event for a card code: type, event time, fetch and parse times, device IDs, PIN,
 * sub-type, storage state, door, reader and input-output numbers, six extension strings, raw
 * unparsed text, a Base64 photo, coordinates and last-client data. Further named values sit in
 * separate records sharing TEventID.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TS.Management.Lib.DBContext
{
    public class TE
    {
        public int TEventID { get; set; }
        public String CardCode { get; set; }
        public int TEventType { get; set; }
        public DateTime TEventTime { get; set; }
        public DateTime TEGetTime { get; set; }
        public DateTime? TEParseTime { get; set; }
        public int DeviceID { get; set; }
        public Int32? EventDeviceID { get; set; }
        public String PIN { get; set; }
        public Int32? TESubType { get; set; }
        public Int32? TEStorageState { get; set; }
        public String TEParFG { get; set; }
        public Int32? DoorNo { get; set; }
        public Int32? ReaderNo { get; set; }
        public Int32? InputOutputNo { get; set; }
        public String Extended1 { get; set; }
        public String Extended2 { get; set; }
        public String Extended3 { get; set; }
        public String Extended4 { get; set; }
        public String Extended5 { get; set; }
        public String Extended6 { get; set; }
        public String UnparsedTE { get; set; }
        public String PhotoVerificationBase64 { get; set; }
        /// <summary>
        /// Latitude and Longitude are decimal, not double, so stored digits stay exact, e.g.
        /// 48.137154 is not rounded by binary conversion.
        /// </summary>
        public decimal? Latitude { get; set; }
        public decimal? Longitude { get; set; }
        public DateTime? LastClientUpdate { get; set; }
        public String LastClient { get; set; }
        public String LastSendDataHubUrl { get; set; }
    }
}
