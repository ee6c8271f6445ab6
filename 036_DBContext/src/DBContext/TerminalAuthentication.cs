/*
 * Holds, per device ID, a mandant token and name plus a device auth secret string, with an
 * optional last-update time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TS.Management.Lib.DBContext
{
    public class TerminalAuthentication
    {
        public int DeviceID { get; set; }
        public String MandantToken { get; set; }
        public DateTime? LastTSUpdate { get; set; }
        public String MandantName { get; set; }
        public String DeviceAuthSecret { get; set; }
    }
}
