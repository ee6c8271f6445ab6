// Stands in for the TService host's database log (table LogMessages, absent): numbers each entry and writes it to log4net.
using System.Threading;
using log4net;
using TService;

namespace RENBETIX.TService.BusinessLayer.Service
{
    public class TSDbLogger : ITSDbLogger
    {
        private static readonly ILog _Log = LogManager.GetLogger(typeof(TSDbLogger));

        private long _LastLogId;

        public long LogEvent(TSLogCategories category, string method, string message, int? deviceId = null, string protocol = null, string result = null, long duration = 0)
        {
            var logId = Interlocked.Increment(ref _LastLogId);
            var text = $"[{logId}] {method} Device={deviceId} Protocol={protocol} Result={result} Duration={duration}ms: {message}";

            if (category.HasFlag(TSLogCategories.Error) || category.HasFlag(TSLogCategories.Exception))
            {
                _Log.Error(text);
            }
            else if (category.HasFlag(TSLogCategories.Warning))
            {
                _Log.Warn(text);
            }
            else if (category.HasFlag(TSLogCategories.Info))
            {
                _Log.Info(text);
            }
            else
            {
                _Log.Debug(text);
            }

            return logId;
        }
    }
}
