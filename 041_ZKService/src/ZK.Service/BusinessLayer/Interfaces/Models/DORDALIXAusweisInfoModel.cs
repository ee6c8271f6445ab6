using System;

namespace ZK.Service.BusinessLayer.Interfaces.Models
{
    public class DORDALIXAusweisInfoModel : DefaultModel
    {
        #region public properties

        public string KeyIdHexString { get; set; }
        public int KeyGeneration { get; set; }
        public string Uid { get; set; }
        public string AnzeigeName { get; set; }
        public int ProjectCode { get; set; }
        public string MandantToken { get; set; }

        #endregion
    }
}
