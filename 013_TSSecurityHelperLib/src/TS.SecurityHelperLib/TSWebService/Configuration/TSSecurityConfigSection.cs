/*
 * Reads the tsSecurityConfigSection section from web configuration on first use and caches it in a
 * static field. Its login entries come from the tsLoginCollection element.
 */
using System.Configuration;
using System.Web.Configuration;

namespace TS.SecurityHelperLib.TSWebService.Configuration
{
    public class TSSecurityConfigSection : ConfigurationSection
    {
        private static TSSecurityConfigSection _Current;

        public static TSSecurityConfigSection Current
        {
            get
            {
                // If the section is missing, GetSection yields null, so the lookup repeats on
                // every access.
                if (_Current == null)
                {
                    _Current = (TSSecurityConfigSection)WebConfigurationManager.GetSection("tsSecurityConfigSection");
                }
                return _Current;
            }
        }

        [ConfigurationProperty("tsLoginCollection", IsDefaultCollection = false)]
        [ConfigurationCollection(typeof(TSLoginCollection), AddItemName = "add", ClearItemsName = "clear", RemoveItemName = "remove")]
        public TSLoginCollection TSLoginCollection
        {
            get { return (TSLoginCollection)base["tsLoginCollection"]; }
        }
    }
}
