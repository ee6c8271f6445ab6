using System;

namespace ZK.Service.BusinessLayer.Interfaces.Models
{
    public class EingangModel : DefaultModel
    {
        #region public properties

        public string Name { get; set; }
        public string Kuerzel { get; set; }
        public string Beschreibung { get; set; }
        public string Farbe { get; set; }
        public int? Position { get; set; }
        public Guid? RefIdTuercontroller { get; set; }
        public string EingangToken { get; set; }
        public int? Nummer { get; set; }
        public Guid? RefIdAnwesenheitsbereich { get; set; }
        public Guid? RefIdBuchungaktion { get; set; }
        public string Typ { get; set; }

        #endregion
    }
}
