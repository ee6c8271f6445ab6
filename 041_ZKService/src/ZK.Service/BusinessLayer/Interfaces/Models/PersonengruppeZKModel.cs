using System;

namespace ZK.Service.BusinessLayer.Interfaces.Models
{
    public class PersonengruppeZKModel
    {
        #region public properties

        public string Name { get; set; }
        public string Category { get; set; }

        #endregion
    }
}
