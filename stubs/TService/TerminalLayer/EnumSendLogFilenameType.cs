// Stands in for RENBETIX.TService.TerminalLayer.Models.TSTerminal.EnumSendLogFilenameType of the TService host (absent): kind of a document written to the send log.
using System;

namespace RENBETIX.TService.TerminalLayer.Models.TSTerminal
{
    [Flags]
    public enum EnumSendLogFilenameType
    {
        Zep = 1,
        OwnDataHubZEProfil = 2,
        Berechtigungsprofil = 4,
        BerechtigungsProfil = Berechtigungsprofil,
        SendMessage = 8,
        DataSchema = 16
    }
}
