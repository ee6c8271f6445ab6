using System;

namespace TS.Management.Lib.BusinessLayer.Interfaces.Enums;

/// <summary>
/// Values are powers of two, so device types can be combined: Timi2LAN | TimiLAN = 5.
/// </summary>
[Flags]
public enum DeviceTypeEnum
{
    Timi2LAN = 1,
    Timi2WLAN = 2,
    TimiLAN = 4,
    TimiWLAN = 8,
    TimiProLAN = 16,
    TimiProWLAN = 32,
    RENBETIXKaro = 64,
    RENBETIXKaroTouch = 128,
    CTIKFS2 = 256,
    CTITC2 = 512,
    RENBETIXDataHub = 1024,
    RENBETIXMobileApp = 2048,
    RENBETIXWebApp = 4096
}
