// Stands in for RENBETIX.TService.BusinessLayer.Interface.TerminalModel of the TService host (absent): a terminal as the host configures it.
using TService;
using TS.TerminalAdapters.Interfaces.Enums;

namespace RENBETIX.TService.BusinessLayer.Interface
{
    public class TerminalModel
    {
        public int DeviceId { get; set; }

        public TSDeviceTypes DeviceType { get; set; }

        public string Protocol { get; set; } = string.Empty;

        public string SerialNumber { get; set; }

        public long TGroup { get; set; }

        public EnumTerminalConnectionTypes ConnectionType { get; set; }

        public bool Disabled { get; set; }

        public int? RefIdFGSelectList { get; set; }

        public bool? TerminalEventSecondsEnabled { get; set; }

        public TSLockWriteModes LockWriteMode { get; set; }
    }
}
