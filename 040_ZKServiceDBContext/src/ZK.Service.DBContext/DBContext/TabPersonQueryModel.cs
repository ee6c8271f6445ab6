/*
 * Bundles a TAB_PERSON row with its TAB_PERSON_PERSONENGRUPPE rows, a display pattern string and a
 * TAB_PERSON_OFFLINEEINSTELLUNG row into one result object.
 */
using System.Collections.Generic;

namespace ZK.Service.DBContext
{
    public class TabPersonQueryModel
    {
        public TAB_PERSON Person { get; set; }
        public IEnumerable<TAB_PERSON_PERSONENGRUPPE> Personengruppen { get; set; }
        public string PersonDisplayPattern { get; set; }
        public TAB_PERSON_OFFLINEEINSTELLUNG PersonOfflineEinstellung { get; set; }
    }
}
