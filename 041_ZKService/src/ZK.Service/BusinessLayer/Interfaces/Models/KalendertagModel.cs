using System;

namespace ZK.Service.BusinessLayer.Interfaces.Models
{
    public class KalendertagModel : DefaultModel, ICloneable
    {
        #region public properties

        public DateTime Datum { get; set; }
        public string Name { get; set; }
        public Guid RefIdSondertag { get; set; }
        public string RefNameSondertag { get; set; }
        public string RefSymbolSondertag { get; set; }
        public string RefFarbeVordergrundSondertag { get; set; }
        public string RefFarbeHintergrundSondertag { get; set; }
        public Guid RefIdKalender { get; set; }
        public string RefNameKalender { get; set; }

        #endregion

        #region public methods

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion
    }
}
