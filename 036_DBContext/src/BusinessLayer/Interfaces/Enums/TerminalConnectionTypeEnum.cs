using System;

namespace TS.Management.Lib.BusinessLayer.Interfaces.Enums;

/// <summary>
/// These are flags, so IP | Cloudtime = 5. No member is 0.
/// </summary>
[Flags]
public enum TerminalConnectionTypeEnum
{
    IP = 1,
    RS485 = 2,
    Cloudtime = 4
}
