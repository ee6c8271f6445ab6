// Stands in for RENBETIX.TService.BusinessLayer.Service.TSEnvironment of the TService host (absent): log, texts and log folder of the host.
using System;
using System.IO;
using System.Resources;
using RENBETIX.TService.BusinessLayer.Interface;
using RENBETIX.TService.TerminalLayer.Models.TSTerminal;

namespace RENBETIX.TService.BusinessLayer.Service
{
    public static class TSEnvironment
    {
        public static ITSDbLogger DbLogger { get; set; } = new TSDbLogger();

        public static ResourceManager ResMgr { get; } = new ResourceManager("RENBETIX.TService.Resources.TSTexts", typeof(TSEnvironment).Assembly);

        public static bool IsEnabledSignZEProfil { get; set; }

        public static string LogDirPath { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");

        public static string GetLogFilePath(TerminalModel terminalModel, EnumSendLogFilenameType logFileType)
        {
            if (terminalModel == null)
            {
                throw new ArgumentNullException(nameof(terminalModel));
            }

            var logDir = Path.Combine(LogDirPath, "SEND", terminalModel.DeviceType.ToString());
            Directory.CreateDirectory(logDir);

            var fileType = logFileType.ToString().Replace(", ", "-");
            return Path.Combine(logDir, $"{terminalModel.DeviceType}{terminalModel.DeviceId.ToString().PadLeft(5, '0')}-{DateTime.Now:yyMMddHHmmss}-{fileType}.xml");
        }
    }
}
