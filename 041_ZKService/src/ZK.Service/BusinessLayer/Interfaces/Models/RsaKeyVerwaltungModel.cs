using System;

namespace ZK.Service.BusinessLayer.Interfaces.Models
{
    public class RsaKeyVerwaltungModel : DefaultModel
    {
        #region public properties

        public bool IsKeyAlreadyGenerated { get; set; }

        #endregion
    }
}
