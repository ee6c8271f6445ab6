using System;

namespace ZK.Service.BusinessLayer.Interfaces.Models
{
    public class EreignisRawStatusModel
    {
        #region public properties

        public DateTime LastSendendDateTime { get; set; }
        public string ServiceToken { get; set; }

        #endregion
    }
}
