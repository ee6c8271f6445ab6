using System;

namespace ZK.Service.BusinessLayer.Interfaces.Models
{
    using RENBETIX.Extensions.ZK.Abstracts.Enums;

    public class EreignisModel : DefaultModel
    {
        #region public properties

        public DateTime EreignisDatetime { get; set; }
        public EreignisTypeEnum EreignisType { get; set; }
        public Guid? RefIdPerson { get; set; }
        public Guid? RefIdEingang { get; set; }
        public string IdentmediumToken { get; set; }
        public string RefNameEingang { get; set; }
        public Guid? RefIdTuercontroller { get; set; }
        public string RefNameTuercontroller { get; set; }
        public string PersonToken { get; set; }
        public string IdentityToken { get; set; }
        public string EingangToken { get; set; }
        public DateTime? InsertDatetime { get; set; }
        public string RefTokenService { get; set; }
        public string RefTokenDatastore { get; set; }
        public bool IsManual { get; set; }
        public Guid? RefIdBuchungaktion { get; set; }
        public Guid? RefIdAnwesenheitsbereich { get; set; }
        public string RefNameAnwesenheitsbereich { get; set; }

        #endregion
    }
}
