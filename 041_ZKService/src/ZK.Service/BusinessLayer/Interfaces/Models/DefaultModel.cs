using System;

namespace ZK.Service.BusinessLayer.Interfaces.Models
{
    public class DefaultModel
    {
        #region public properties

        public Guid Id { get; set; }
        public DateTime LastChange { get; set; }
        public string LastModifier { get; set; }
        public string Comment { get; set; }
        public Guid RefIdMandant { get; set; }
        public bool IsInUse { get; set; }

        #endregion
    }
}
