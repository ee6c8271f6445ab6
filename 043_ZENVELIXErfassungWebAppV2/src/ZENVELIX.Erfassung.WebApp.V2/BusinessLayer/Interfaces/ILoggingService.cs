using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces.Models;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces.Models.Enums;

namespace ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces
{
    public interface ILoggingService
    {
        LogLevelEnum GetLogLevel();

        void log(LogModel logModel);
    }
}
