namespace TS.Management.Lib.BusinessLayer.Interfaces.Enums;

/// <summary>
/// Values are implicit: ITX = 0 and DCF = 1, so ITX is the default value.
/// </summary>
public enum TerminalProtocolTypeEnum
{
    ITX,
    DCF
}
