// Stands in for RENBETIX.TService.BusinessLayer.Interface.TerminalStateModel of the TService host (absent): the state of a terminal (table TerminalStates).
using System;

namespace RENBETIX.TService.BusinessLayer.Interface
{
    public class TerminalStateModel
    {
        public int DeviceId { get; set; }

        public bool IsLicensed { get; set; }

        public decimal? ConnStates { get; set; }

        public decimal? ConnTests { get; set; }

        public DateTime? ConnLastOk { get; set; }

        public DateTime? ConnLastErr { get; set; }

        public int? ConnQoSPercent { get; set; }

        public string LastErrorMessage { get; set; }

        public DateTime? TEGetLastCompleteOk { get; set; }

        public DateTime? HWDefLastCompleteOk { get; set; }

        public DateTime LastGetOpModeOk { get; set; }

        public string SerialNumber { get; set; }

        public string FirmwareVersion { get; set; }

        public string ControllerType { get; set; }

        public string Host { get; set; }

        public int TerminalEventCount { get; set; }
    }
}
