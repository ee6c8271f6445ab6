/*
 * Records, per device and connection URL, data-hub send times; both use DateTimeOffset, unlike the
 * plain DateTime fields in the other records.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TS.Management.Lib.DBContext
{
    public class TerminalStateDataHubs
    {
        public int DeviceID { get; set; }
        public String ConnectionUrl { get; set; }
        public DateTimeOffset? TELastMaxSendedDataHub { get; set; }
        public DateTimeOffset? LastSendMessage { get; set; }
    }
}
