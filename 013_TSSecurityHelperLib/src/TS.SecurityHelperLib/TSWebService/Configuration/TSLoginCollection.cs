/*
 * Lets the configuration system build TSLoginModel entries and key them by Username.
 */
using System.Configuration;

namespace TS.SecurityHelperLib.TSWebService.Configuration
{
    public class TSLoginCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new TSLoginModel();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((TSLoginModel)element).Username;
        }
    }
}
