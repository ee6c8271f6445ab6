/*
 * Abstract base for device models. It adds a device id, a base type and a parent hardware
 * reference to the DefaultModel timestamp, and TerminalModel derives from it.
 */
using TS.Management.Lib.BusinessLayer.Interfaces.Enums;

namespace TS.Management.Lib.BusinessLayer.Interfaces.Models;

public abstract class HardwareModel : DefaultModel
{
    private int _DeviceId;
    private DeviceBaseTypeEnum _DeviceBaseType;
    private int _RefIdHardwareParent;

    #region Properties

    public int DeviceId
    {
        get { return _DeviceId; }
        set { _DeviceId = value; }
    }

    public DeviceBaseTypeEnum DeviceBaseType
    {
        get { return _DeviceBaseType; }
        set { _DeviceBaseType = value; }
    }

    public int RefIdHardwareParent
    {
        get { return _RefIdHardwareParent; }
        set { _RefIdHardwareParent = value; }
    }

    #endregion
}
