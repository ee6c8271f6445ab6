using System;

namespace ZK.Service.BusinessLayer.Interfaces.Models
{
    public class ZutrittsprofilModel : DefaultModel
    {
        #region public properties

        public string Name { get; set; }
        public string Kuerzel { get; set; }
        public ZutrittsprofilEingangZeitzoneModel[] EingangZeitzonen { get; set; }

        #endregion
    }
}
