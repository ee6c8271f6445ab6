using System;
using System.Collections.Generic;

namespace ZK.Service.BusinessLayer.Interfaces.Models
{
    public class TuercontrollerStatusModel
    {
        #region public properties

        public string Host { get; set; }
        public string DeviceType { get; set; }
        public string DeviceName { get; set; }
        public string FirmwareVersion { get; set; }
        public string SerialNumber { get; set; }
        public string SchemaVersion { get; set; }
        public DateTimeOffset LastChange { get; set; }
        public Guid RefIdTuercontroller { get; set; }
        public string RefNameTuercontroller { get; set; }
        public IDictionary<string, string> Values { get; set; }

        #endregion
    }
}
