/*
 * Pairs an optional Dauer with an optional DauerTyp. Both start null, and nothing here links or
 * checks them against each other.
 */
using System;

namespace RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Profil
{
    public class Berechtigungsgueltigkeit
    {
        public TimeSpan? Dauer { get; set; }

        public EnumBerechtigungsgueltigkeitDauerTyp? DauerTyp { get; set; }
    }
}
