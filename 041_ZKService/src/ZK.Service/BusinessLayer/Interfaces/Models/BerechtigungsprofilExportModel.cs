using System;

namespace ZK.Service.BusinessLayer.Interfaces.Models
{
    /// <summary>
    /// Plain settable data holder with no validation, so any of its properties may be null.
    /// </summary>
    public class BerechtigungsprofilExportModel
    {
        #region public properties

        public string MandantToken { get; set; }
        public string TuercontrollerToken { get; set; }
        public string SchemaVersion { get; set; }
        public bool IsEncryptionEnabled { get; set; }
        public string PublicRsaKey { get; set; }

        #endregion
    }
}
