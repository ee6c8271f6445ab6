using System;

namespace ZK.Service.BusinessLayer.Interfaces.Models
{
    public class TuercontrollerModel : DefaultModel
    {
        #region public properties

        public string Name { get; set; }
        public string Montageort { get; set; }
        public int? Position { get; set; }
        public Guid? RefIdKalender { get; set; }
        public string TuercontrollerToken { get; set; }
        public string TypCategorie { get; set; }
        public string RefTokenMat { get; set; }
        public bool IsProgrammierstation { get; set; }
        public string FirmwareVersion { get; set; }
        public string SchemaVersion { get; set; }
        public string Host { get; set; }
        public DateTime? LastConnection { get; set; }
        public string ExternalToken { get; set; }

        #endregion
    }
}
