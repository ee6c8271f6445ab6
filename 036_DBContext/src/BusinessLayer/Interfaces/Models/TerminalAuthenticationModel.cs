/*
 * Authentication data for one device: MandantToken, MandantName, the device secret, and
 * registration and locality flags, keyed by DeviceId.
 */
namespace TS.Management.Lib.BusinessLayer.Interfaces.Models;

public class TerminalAuthenticationModel : DefaultModel
{
    private int _DeviceId;

    public string MandantToken { get; set; }
    public string MandantName { get; set; }
    public string DeviceAuthSecret { get; set; }
    public bool IsRegistered { get; set; }
    public bool IsLocal { get; set; }

    public int DeviceId
    {
        get { return _DeviceId; }
        set { _DeviceId = value; }
    }
}
