namespace ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces.Models.Enums
{
    public enum LogLevelEnum
    {
        TRACE = 0,
        DEBUG = 1,
        INFO = 2,
        LOG = 3,
        WARN = 4,
        ERROR = 5,
        FATAL = 6,
        OFF = 7
    }
}
