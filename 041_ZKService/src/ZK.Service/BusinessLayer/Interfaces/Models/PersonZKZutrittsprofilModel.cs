using System;

namespace ZK.Service.BusinessLayer.Interfaces.Models
{
    public class PersonZKZutrittsprofilModel : DefaultModel
    {
        #region public properties

        public Guid RefIdPerson { get; set; }
        public Guid RefIdZutrittsprofil { get; set; }
        public string RefNameZutrittsprofil { get; set; }
        public string RefKuerzelZutrittprofil { get; set; }
        public DateTime? GueltigVon { get; set; }
        public DateTime? GueltigBis { get; set; }

        #endregion
    }
}
