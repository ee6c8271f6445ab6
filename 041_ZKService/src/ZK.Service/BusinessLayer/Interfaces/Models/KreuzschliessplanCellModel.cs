using System;

namespace ZK.Service.BusinessLayer.Interfaces.Models
{
    public class KreuzschliessplanCellModel
    {
        #region public properties

        public int IndexEntryEntity { get; set; }
        public int IndexPerson { get; set; }
        public int EntryState { get; set; }
        public string PersonToken { get; set; }

        #endregion
    }
}
