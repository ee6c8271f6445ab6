/*
 * One message for an employee, with its kind, send time, a permanence flag and text content.
 */
using RENBETIX.Extensions.ZEProfil.Abstracts.Enums;
using System;

namespace RENBETIX.Extensions.ZEProfil.Abstracts.Models
{
    public class ZEMessageModel
    {
        public ZEMessageTypeEnum Type { get; set; }
        public DateTimeOffset Sended { get; set; }
        public bool IsPermanent { get; set; }
        public string Content { get; set; }
    }
}
