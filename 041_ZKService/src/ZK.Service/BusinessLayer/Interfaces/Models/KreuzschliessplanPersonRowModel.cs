using System;

namespace ZK.Service.BusinessLayer.Interfaces.Models
{
    public class KreuzschliessplanPersonRowModel
    {
        #region public properties

        public string AnzeigeName { get; set; }
        public Guid RefIdPerson { get; set; }
        public int Index { get; set; }
        public string PersonenGruppenString { get; set; }
        public string PersonalNummer { get; set; }
        public string PersonToken { get; set; }
        public string Nachname { get; set; }
        public string Vorname { get; set; }
        public string Titel { get; set; }
        public string Anrede { get; set; }

        #endregion
    }
}
