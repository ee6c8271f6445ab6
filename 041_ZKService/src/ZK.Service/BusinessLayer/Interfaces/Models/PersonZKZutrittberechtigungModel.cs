using System;

namespace ZK.Service.BusinessLayer.Interfaces.Models
{
    public class PersonZKZutrittberechtigungModel
    {
        #region public properties

        public PersonZKModel Person { get; set; }
        public Guid RefIdPersonZutrittsprofil { get; set; }
        public Guid RefIdZutrittsprofil { get; set; }
        public string RefNameZutrittsprofil { get; set; }
        public DateTime? BerechtigungGueltigVon { get; set; }
        public DateTime? BerechtigungGueltigBis { get; set; }
        public ZeitzoneModel Zeitzone { get; set; }
        public EingangModel Eingang { get; set; }
        public EinganggruppeModel Einganggruppe { get; set; }
        public Guid RefIdMandant { get; set; }

        #endregion
    }
}
