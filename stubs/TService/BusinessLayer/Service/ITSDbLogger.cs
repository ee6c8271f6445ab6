// Stands in for RENBETIX.TService.BusinessLayer.Service.ITSDbLogger of the TService host (absent): the host's log of terminal operations.
using TService;

namespace RENBETIX.TService.BusinessLayer.Service
{
    public interface ITSDbLogger
    {
        long LogEvent(TSLogCategories category, string method, string message, int? deviceId = null, string protocol = null, string result = null, long duration = 0);
    }
}
