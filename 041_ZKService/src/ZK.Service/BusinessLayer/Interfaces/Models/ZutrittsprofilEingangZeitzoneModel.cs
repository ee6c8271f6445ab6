using System;

namespace ZK.Service.BusinessLayer.Interfaces.Models
{
    public class ZutrittsprofilEingangZeitzoneModel : DefaultModel
    {
        #region public properties

        public Guid RefIdZutrittsprofil { get; set; }
        public Guid RefIdZeitzone { get; set; }
        public string RefNameZeitzone { get; set; }
        public Guid? RefIdEingang { get; set; }
        public string RefNameEingang { get; set; }
        public Guid? RefIdEinganggruppe { get; set; }
        public string RefNameEinganggruppe { get; set; }

        #endregion
    }
}
