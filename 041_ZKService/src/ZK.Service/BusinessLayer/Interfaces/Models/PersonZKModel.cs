using System;

namespace ZK.Service.BusinessLayer.Interfaces.Models
{
    public class PersonZKModel : DefaultModel
    {
        #region public properties

        public string PersonalNummer { get; set; }
        public string PersonToken { get; set; }
        public string Nachname { get; set; }
        public string Vorname { get; set; }
        public DateTime? Eintritt { get; set; }
        public DateTime? Austritt { get; set; }
        public bool IsActiveInZK { get; set; }
        public bool IsInZK { get; set; }
        public bool IsGesperrt { get; set; }
        public bool IsIgnoreZutrittsWdhverzoegerung { get; set; }
        public string Titel { get; set; }
        public string Anrede { get; set; }
        public string PersonAnzeigeDisplayPattern { get; set; }
        public string AnzeigeName { get; set; }
        public string[] PersonenGruppen { get; set; }
        public PersonengruppeZKModel[] PersonenGruppenV2 { get; set; }
        public PersonOfflineeinstellungModel Offlineeinstellung { get; set; }

        #endregion
    }
}
