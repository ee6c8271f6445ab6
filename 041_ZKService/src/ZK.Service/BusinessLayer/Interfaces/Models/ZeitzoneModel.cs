using System;

namespace ZK.Service.BusinessLayer.Interfaces.Models
{
    public class ZeitzoneModel : DefaultModel
    {
        #region public properties

        public string Name { get; set; }
        public string Typ { get; set; }
        public ZeitlinieModel[] Zeitlinien { get; set; }

        #endregion
    }
}
