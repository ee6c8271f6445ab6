using System;

namespace ZK.Service.BusinessLayer.Interfaces.Models
{
    using ZK.Service.BusinessLayer.Interfaces.Enums;

    public class SondertagModel : DefaultModel
    {
        #region public properties

        public string Name { get; set; }
        public SondertagTypeEnum Type { get; set; }
        public string Symbol { get; set; }
        public string FarbeVordergrund { get; set; }
        public string FarbeHintergrund { get; set; }

        #endregion
    }
}
