using System;

namespace ZK.Service.BusinessLayer.Interfaces.Models
{
    public class ZutrittsprofilAnzahlUsedModel
    {
        #region public properties

        public Guid RefIdZutrittsprofile { get; set; }
        public int Anzahl { get; set; }

        #endregion
    }
}
