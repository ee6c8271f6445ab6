using System;

namespace ZK.Service.BusinessLayer.Interfaces.Models
{
    public class KalenderModel : DefaultModel, ICloneable
    {
        #region public properties

        public string Name { get; set; }
        public bool IsStandard { get; set; }

        #endregion

        #region public methods

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion
    }
}
