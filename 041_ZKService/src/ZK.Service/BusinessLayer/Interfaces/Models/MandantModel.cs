using System;

namespace ZK.Service.BusinessLayer.Interfaces.Models
{
    public class MandantModel : DefaultModel
    {
        #region public properties

        public string PersonDisplayPattern { get; set; }
        public string Name { get; set; }
        public string Kurzname { get; set; }
        public string MandantToken { get; set; }
        public bool IsActive { get; set; }

        #endregion
    }
}
