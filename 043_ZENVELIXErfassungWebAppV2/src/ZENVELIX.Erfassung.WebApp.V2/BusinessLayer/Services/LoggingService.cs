/*
 * Connects the browser client's logging to the server. It reads the configured log4net root level
 * from the log config file and turns it into the app's level enum. It also writes log entries sent
 * by the client into the server's ILogger at a matching severity.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Xml.Linq;
using System.Xml.XPath;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces.Models;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces.Models.Enums;

namespace ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Services
{
    public class LoggingService : ILoggingService
    {
        private readonly ILogger<LoggingService> _logger;
        /// <summary>
        /// XPath to the level element of the log4net root logger; the level name is read from its
        /// "value" attribute.
        /// </summary>
        private const string XMLLogLevelPath = "/log4net/root/level";
        private const string WebConfigName = "Web.log.config";

        public LoggingService(ILogger<LoggingService> logger)
        {
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }

        public LogLevelEnum GetLogLevel()
        {
            // Loads the file again on each call through a relative path, which resolves against
            // the process's current directory. Later edits to the file therefore show up without a
            // restart.
            var xdoc = XDocument.Load(WebConfigName);
            // A missing element or attribute ends in a NullReferenceException rather than a
            // default level.
            var element = xdoc.XPathSelectElement(XMLLogLevelPath);
            var value = element.Attribute("value").Value;
            // Comparisons are case-sensitive: any other value, including lower-case names or
            // "ALL", gives OFF.
            if (value == "DEBUG")
            {
                return LogLevelEnum.DEBUG;
            }
            if (value == "INFO")
            {
                return LogLevelEnum.INFO;
            }
            if (value == "WARN")
            {
                return LogLevelEnum.WARN;
            }
            if (value == "ERROR")
            {
                return LogLevelEnum.ERROR;
            }
            if (value == "FATAL")
            {
                return LogLevelEnum.FATAL;
            }
            return LogLevelEnum.OFF;
        }

        public void log(LogModel logModel)
        {
            string message = $"[ClientApp][{logModel.FileName}][{logModel.LineNumber}][{logModel.ColumnNumber}] {logModel.Message}";
            // TRACE is written at Debug and LOG at Information, because ILogger is called here
            // only down to Debug. OFF and any unlisted level write nothing.
            switch (logModel.Level)
            {
                case LogLevelEnum.TRACE:
                    _logger.LogDebug(message);
                    break;
                case LogLevelEnum.DEBUG:
                    _logger.LogDebug(message);
                    break;
                case LogLevelEnum.INFO:
                    _logger.LogInformation(message);
                    break;
                case LogLevelEnum.LOG:
                    _logger.LogInformation(message);
                    break;
                case LogLevelEnum.WARN:
                    _logger.LogWarning(message);
                    break;
                case LogLevelEnum.ERROR:
                    _logger.LogError(message);
                    break;
                case LogLevelEnum.FATAL:
                    _logger.LogCritical(message);
                    break;
                default:
                    break;
            }
        }
    }
}
