/*
 * Holds one login entry with required Username and Password attributes, stored in the base
 * element's property bag. Username is the key that TSLoginCollection uses.
 */
using System.Configuration;

namespace TS.SecurityHelperLib.TSWebService.Configuration
{
    public class TSLoginModel : ConfigurationElement
    {
        [ConfigurationProperty("Username", IsRequired = true, IsKey = true)]
        public string Username
        {
            get { return (string)base["Username"]; }
            set { base["Username"] = value; }
        }

        [ConfigurationProperty("Password", IsRequired = true, IsKey = false)]
        public string Password
        {
            get { return (string)base["Password"]; }
            set { base["Password"] = value; }
        }
    }
}
