using System;

namespace ZK.Service.BusinessLayer.Interfaces.Models
{
    public class EinganggruppeModel : DefaultModel
    {
        #region public properties

        public string Name { get; set; }
        public string Kuerzel { get; set; }
        public string Farbe { get; set; }
        public int? Position { get; set; }
        public int? Nummer { get; set; }
        public string EinganggruppeToken { get; set; }
        public string Typ { get; set; }

        #endregion
    }
}
