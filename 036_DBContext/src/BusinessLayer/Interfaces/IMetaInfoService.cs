using TS.Management.Lib.TSWebserviceReference;

namespace TS.Management.Lib.BusinessLayer.Interfaces;

public interface IMetaInfoService
{
    string[] GetAllDeviceTypes();
    long[] GetAllTerminalGroups();
    TSDeviceTypeInfo GetDeviceTypeInfo(string deviceType);
    string[] GetSupportedPropertiesForDeviceType(string deviceType);
    /// <summary>
    /// Timeouts and PIN length each come as a pair: a list of all allowed values and a default.
    /// </summary>
    int[] GetAllBookLockTimeOuts();
    int GetDefaultBookLockTimeOut();
    int[] GetAllBookOkTimeOuts();
    int GetDefaultBookOkTimeOut();
    int[] GetAllPinLenValues();
    int GetDefaultPinLen();
}
