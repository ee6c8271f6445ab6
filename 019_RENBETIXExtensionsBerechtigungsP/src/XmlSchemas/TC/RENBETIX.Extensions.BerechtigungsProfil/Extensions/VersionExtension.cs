using System;

namespace RENBETIX.Extensions.BerechtigungsProfil
{
    public static class VersionExtension
    {
        #region Public Methods

        /// <summary>
        /// Vergleicht zwei Versionen nach Major, Minor und Build; die Revision wird nicht beachtet
        /// </summary>
        public static int CompareToIgnoreRevision(this Version version, Version otherVersion)
        {
            if (version == null)
                throw new ArgumentNullException(nameof(version));
            if (otherVersion == null)
                return 1;

            var versionOhneRevision = new Version(version.Major, version.Minor, Math.Max(version.Build, 0));
            var otherVersionOhneRevision = new Version(otherVersion.Major, otherVersion.Minor, Math.Max(otherVersion.Build, 0));
            return versionOhneRevision.CompareTo(otherVersionOhneRevision);
        }

        #endregion
    }
}
