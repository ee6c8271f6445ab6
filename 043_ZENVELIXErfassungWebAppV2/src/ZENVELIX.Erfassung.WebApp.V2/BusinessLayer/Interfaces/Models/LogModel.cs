using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces.Models.Enums;

namespace ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces.Models
{
    public class LogModel
    {
        public LogLevelEnum Level { get; set; }

        public string Message { get; set; }

        public string FileName { get; set; }

        public int? LineNumber { get; set; }

        public int? ColumnNumber { get; set; }
    }
}
