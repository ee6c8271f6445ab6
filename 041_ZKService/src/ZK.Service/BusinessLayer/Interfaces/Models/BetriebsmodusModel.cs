using System;

namespace ZK.Service.BusinessLayer.Interfaces.Models
{
    using ZK.Service.BusinessLayer.Interfaces.Enums;

    public class BetriebsmodusModel : DefaultModel
    {
        #region public properties

        public Guid RefIdZeitzone { get; set; }
        public string RefNameZeitzone { get; set; }
        public Guid? RefIdEingang { get; set; }
        public string RefNameEingang { get; set; }
        public Guid? RefIdEinganggruppe { get; set; }
        public string RefNameEinganggruppe { get; set; }
        public BetriebsmodusEnum Betriebsmodus { get; set; }
        public DateTime? GueltigVon { get; set; }
        public DateTime? GueltigBis { get; set; }

        #endregion
    }
}
