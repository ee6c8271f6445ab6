using System;

namespace ZK.Service.BusinessLayer.Interfaces.Models
{
    public class KreuzschliessplanDataModel
    {
        #region public properties

        public KreuzschliessplanPersonRowModel[] PersonRows { get; set; }
        public KreuzschliessplanEntryEntityColumnModel[] EntryEntityColumns { get; set; }
        public KreuzschliessplanCellModel[] Cells { get; set; }

        #endregion
    }
}
