using System;

namespace ZK.Service.BusinessLayer.Interfaces.Models
{
    public class TuercontrollerBerechtigungprofilHistoryModel
    {
        #region public properties

        public Guid RefIdTuercontroller { get; set; }
        public Guid RefIdDataStore { get; set; }
        public DateTimeOffset Sended { get; set; }
        public string DataHubUrl { get; set; }

        #endregion
    }
}
