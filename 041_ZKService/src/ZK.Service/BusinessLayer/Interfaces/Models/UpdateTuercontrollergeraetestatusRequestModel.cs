using System;

namespace ZK.Service.BusinessLayer.Interfaces.Models
{
    public class UpdateTuercontrollergeraetestatusRequestModel
    {
        #region public properties

        public Guid RefIdTuercontroller { get; set; }
        public string Host { get; set; }
        public DateTime LastConnection { get; set; }

        #endregion
    }
}
