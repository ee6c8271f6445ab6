using System;

namespace ZK.Service.BusinessLayer.Interfaces.Models
{
    using ZK.Service.BusinessLayer.Interfaces.Enums;

    public class ZeitlinieModel : DefaultModel
    {
        #region public properties

        public string Von { get; set; }
        public string Bis { get; set; }
        public string Typ { get; set; }
        public Guid RefIdZeitzone { get; set; }
        public WochentagEnum Wochentage { get; set; }
        public SondertagTypeEnum Sondertage { get; set; }

        #endregion
    }
}
