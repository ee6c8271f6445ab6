using TS.Management.Lib.BusinessLayer.Interfaces.Models;

namespace TS.Management.Lib.BusinessLayer.Interfaces;

public interface IRegisterDeviceService
{
    TerminalAuthenticationModel CreateTerminalAuthenticationModel(AuthPrincipalModel authPrincipalModel, int deviceId);
    /// <summary>
    /// Combines the terminal, authentication and principal models and returns the resulting
    /// authentication model.
    /// </summary>
    TerminalAuthenticationModel Register(TerminalModel terminalModel, TerminalAuthenticationModel terminalAuthModel, AuthPrincipalModel authPrincipalModel);
    TerminalAuthenticationModel GetAuthentication(int deviceId);
    void Unregister(int deviceId);
}
