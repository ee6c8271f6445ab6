using System;

namespace ZK.Service.BusinessLayer.Interfaces.Models
{
    public class KreuzschliessplanEntryEntityColumnModel
    {
        #region public properties

        public int Index { get; set; }
        public string Name { get; set; }
        public Guid RefIdEntryEntity { get; set; }
        public bool IsEinganggruppe { get; set; }
        public bool IsDauerfrei { get; set; }
        public bool IsOnline { get; set; }

        #endregion
    }
}
