using System;

namespace ZK.Service.BusinessLayer.Interfaces.Models
{
    public class VerwaltungsbereichModel : DefaultModel
    {
        #region public properties

        public string Name { get; set; }
        public string Kuerzel { get; set; }

        #endregion
    }
}
