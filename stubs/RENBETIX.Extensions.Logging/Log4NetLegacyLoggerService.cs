// Stand-in for RENBETIX.Extensions.Logging (package of the maker, not available): Microsoft.Extensions.Logging.ILogger writing to log4net.
using System;
using log4net;
using Microsoft.Extensions.Logging;

namespace RENBETIX.Extensions.Logging
{
    public class Log4NetLegacyLoggerService : ILogger
    {
        private static readonly ILog _Log = LogManager.GetLogger(typeof(Log4NetLegacyLoggerService));

        public IDisposable BeginScope<TState>(TState state)
        {
            return null;
        }

        public bool IsEnabled(LogLevel logLevel)
        {
            switch (logLevel)
            {
                case LogLevel.Trace:
                case LogLevel.Debug:
                    return _Log.IsDebugEnabled;
                case LogLevel.Information:
                    return _Log.IsInfoEnabled;
                case LogLevel.Warning:
                    return _Log.IsWarnEnabled;
                case LogLevel.Error:
                    return _Log.IsErrorEnabled;
                case LogLevel.Critical:
                    return _Log.IsFatalEnabled;
                default:
                    return false;
            }
        }

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
        {
            if (!IsEnabled(logLevel)) return;

            var message = formatter != null ? formatter(state, exception) : state?.ToString();

            switch (logLevel)
            {
                case LogLevel.Trace:
                case LogLevel.Debug:
                    _Log.Debug(message, exception);
                    break;
                case LogLevel.Information:
                    _Log.Info(message, exception);
                    break;
                case LogLevel.Warning:
                    _Log.Warn(message, exception);
                    break;
                case LogLevel.Error:
                    _Log.Error(message, exception);
                    break;
                case LogLevel.Critical:
                    _Log.Fatal(message, exception);
                    break;
            }
        }
    }
}
