using System;

namespace ZK.Service.BusinessLayer.Interfaces.Models
{
    using RENBETIX.Extensions.ZK.Abstracts.Enums;

    public class SelectedEreignisModel
    {
        #region public properties

        public Guid[] PersonIds { get; set; }
        public Guid[] EingangIds { get; set; }
        public EreignisTypeEnum[] EreignisTypes { get; set; }
        public DateTime Von { get; set; }
        public DateTime Bis { get; set; }
        public Guid MandantId { get; set; }

        #endregion
    }
}
