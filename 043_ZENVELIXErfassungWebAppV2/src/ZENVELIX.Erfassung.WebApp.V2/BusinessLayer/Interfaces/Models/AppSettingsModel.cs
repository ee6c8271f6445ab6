using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces.Models.Enums;

namespace ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces.Models
{
    public class AppSettingsModel
    {
        public LogLevelEnum LogLevel { get; set; }

        public string ApiBaseUrl { get; set; }

        public int AuthCookieValidity { get; set; }
    }
}
