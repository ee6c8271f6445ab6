using System;

namespace ZK.Service.Attributes
{
    /// <summary>
    /// Attribute to set the current Database version for Service setup Module
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public class DBVersionAttribute : Attribute
    {
        public string Version { get; private set; }

        public DBVersionAttribute(string version)
        {
            // Empty and whitespace-only strings are rejected as well, but reported as
            // ArgumentNullException.
            if (string.IsNullOrWhiteSpace(version))
            {
                throw new ArgumentNullException("version");
            }

            Version = version;
        }
    }
}
