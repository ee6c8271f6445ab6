using System.Globalization;
using System.Resources;

namespace CYSAREX.Management.WebApp
{
    public class WebAppText
    {
        private static ResourceManager _ResourceManager;

        public static ResourceManager ResourceManager
        {
            get
            {
                if (_ResourceManager == null)
                {
                    _ResourceManager = new ResourceManager("CYSAREX.Management.WebApp.WebAppText", typeof(WebAppText).Assembly);
                }
                return _ResourceManager;
            }
        }

        public static CultureInfo Culture { get; set; }

        public static string Error_Save => ResourceManager.GetString("Error_Save", Culture);

        public static string Error_Login => ResourceManager.GetString("Error_Login", Culture);
    }
}
