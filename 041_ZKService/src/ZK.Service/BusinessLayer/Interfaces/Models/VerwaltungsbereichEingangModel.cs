using System;

namespace ZK.Service.BusinessLayer.Interfaces.Models
{
    public class VerwaltungsbereichEingangModel : DefaultModel
    {
        #region public properties

        public Guid RefIdVerwaltungsbereich { get; set; }
        public string RefNameVerwaltungsbereich { get; set; }
        public Guid? RefIdEingang { get; set; }
        public string RefNameEingang { get; set; }
        public Guid? RefIdEinganggruppe { get; set; }
        public string RefNameEinganggruppe { get; set; }
        public int SortierIndex { get; set; }

        #endregion
    }
}
