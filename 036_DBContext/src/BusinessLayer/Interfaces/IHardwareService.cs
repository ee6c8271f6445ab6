using TS.Management.Lib.BusinessLayer.Interfaces.Models;

namespace TS.Management.Lib.BusinessLayer.Interfaces;

/// <summary>
/// Works on table 'hardware' keyed by deviceId. Enable and Disable only toggle isActive, while
/// Delete removes the row.
/// </summary>
public interface IHardwareService
{
    int GetNewDeviceId();

    /// <summary>
    /// adds a new hardwaremodel into table 'hardware'
    /// </summary>
    TerminalModel Add(TerminalModel hardwareModel);

    /// <summary>
    /// Edit a existing hardwaremodel in table 'hardware' by deviceId.
    /// </summary>
    /// <param name="hardwareModel">model object with new values</param>
    TerminalModel Edit(TerminalModel hardwareModel);

    /// <summary>
    /// delete a existing hardwaremodel in table 'hardware' by deviceId.
    /// </summary>
    /// <param name="deviceId">deviceId to delete the object by its id</param>
    void Delete(int deviceId);

    /// <summary>
    /// returns a hardwaremodel by deviceId stored in table 'hardware'
    /// </summary>
    /// <param name="deviceId">the id of the hardware</param>
    TerminalModel GetTerminal(int deviceId);

    /// <summary>
    /// returns all hardwaremodels stored in table 'hardware'
    /// </summary>
    TerminalModel[] GetAllTerminals();

    /// <summary>
    /// Sets the isActive field in table Hardware with DeviceID <paramref name="deviceId"/> to true
    /// </summary>
    /// <param name="deviceId">The device id.</param>
    void Enable(int deviceId);

    /// <summary>
    /// Sets the isActive field in table Hardware with DeviceID <paramref name="deviceId"/> to false
    /// </summary>
    /// <param name="deviceId">The device id.</param>
    void Disable(int deviceId);

    /// <summary>
    /// The default IDM host comes back as a bare host. BuildIdmServiceUrl turns a host into the
    /// full service URL.
    /// </summary>
    string GetDefaultIdmHost();

    string BuildIdmServiceUrl(string host);
}
