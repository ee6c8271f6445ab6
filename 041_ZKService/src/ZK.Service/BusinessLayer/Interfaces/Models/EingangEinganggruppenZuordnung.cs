/*
 * Links one Eingang to one Einganggruppe by their Ids, and carries the Eingang's name and an
 * optional Tuercontroller reference.
 */
using System;

namespace ZK.Service.BusinessLayer.Interfaces.Models
{
    public class EingangEinganggruppeModel : DefaultModel
    {
        public Guid RefIdEingang { get; set; }
        public Guid RefIdEinganggruppe { get; set; }
        public string RefNameEingang { get; set; }
        public Guid? RefIdTuercontroller { get; set; }

    }
}
