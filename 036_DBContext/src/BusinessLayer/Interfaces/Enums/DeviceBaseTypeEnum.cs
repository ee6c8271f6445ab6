namespace TS.Management.Lib.BusinessLayer.Interfaces.Enums;

/// <summary>
/// No member has the value 0, so a default-initialised value matches no device type.
/// </summary>
public enum DeviceBaseTypeEnum
{
    Terminal = 1,
    TimiProTerminal = 2,
    ReadingDevice = 3,
    Terminal2 = 4
}
