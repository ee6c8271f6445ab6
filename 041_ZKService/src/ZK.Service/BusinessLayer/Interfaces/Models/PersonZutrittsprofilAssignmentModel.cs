using System;

namespace ZK.Service.BusinessLayer.Interfaces.Models
{
    public class PersonZutrittsprofilAssignmentModel
    {
        #region public properties

        public Guid RefIdZutrittsprofil { get; set; }
        public DateTime? GiltVonDate { get; set; }
        public DateTime? GiltBisDate { get; set; }
        public Guid[] SelectedPersonen { get; set; }

        #endregion
    }
}
