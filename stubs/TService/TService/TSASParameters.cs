// Stands in for TService.TSASParameters of the TService host (absent): the parameter names of a scheduler job's message data.
namespace TService
{
    public static class TSASParameters
    {
        public const string DeviceId = "DeviceID";
        public const string GetTEFromDeviceActions = "GetTEFromDeviceActions";
        public const string GetOpModeFromDeviceActions = "GetOpModeFromDeviceActions";
        public const string SetHWToDeviceAction = "SetHWToDeviceAction";
        public const string SetIDCardToDeviceModes = "SetIDCardToDeviceModes";
        public const string IDCardsAll = "IDCardsAll";
        public const string Force = "Force";
        public const string BooleanYes = "1";
    }
}
