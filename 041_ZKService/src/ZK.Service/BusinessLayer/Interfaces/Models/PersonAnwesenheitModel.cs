using System;

namespace ZK.Service.BusinessLayer.Interfaces.Models
{
    public class PersonAnwesenheitModel : DefaultModel
    {
        #region public properties

        public Guid RefIdPerson { get; set; }
        public DateTimeOffset EreignisDatetime { get; set; }
        public Guid? RefIdAnwesenheitsbereich { get; set; }
        public bool IsManual { get; set; }
        public string Name { get; set; }

        #endregion
    }
}
