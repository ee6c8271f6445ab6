/*
 * Holds a person's offline settings: the person reference, a validity-duration type with an
 * optional duration, and a time-zone type with an optional time-zone reference.
 */
using System;

namespace ZK.Service.BusinessLayer.Interfaces.Models
{
    using ZK.Service.BusinessLayer.Interfaces.Enums;

    public class PersonOfflineeinstellungModel  : DefaultModel
    {
        public Guid RefIdPerson { get; set; }
        public PersonBerechtigungsgueltigkeitDauerTypEnum BerechtigungsgueltigkeitTyp { get; set; }
        public TimeSpan? BerechtigungsgueltigkeitDauer { get; set; }
        public Guid? RefIdZeitzone { get; set; }
        public PersonZeitzoneTypEnum ZeitzoneTyp { get; set; }

    }
}
