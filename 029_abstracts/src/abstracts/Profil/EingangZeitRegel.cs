/*
 * Time rule attached to an Eingang: a Betriebsmodus, validity and time-of-day bounds kept as
 * strings, an optional RegelPrio, optional Sondertage and Wochentage masks, and a Quelle string.
 * Equality covers all nine values. Strings are compared with the invariant culture ignoring case,
 * and everything else is compared by value. GetHashCode uses the same string comparer, so equal
 * rules always produce equal hashes. The == and != operators go through the same Equals, so
 * List.Contains, HashSet, dictionaries and operator comparisons all agree on what counts as a
 * duplicate rule.
 */
using System;

namespace RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Profil
{
    public class EingangZeitRegel : IEquatable<EingangZeitRegel>
    {
        /// <summary>
        /// Not nullable, so a new rule has Betriebsmodus Unknown (0) until it is set.
        /// </summary>
        private EnumBetriebsmodus _Betriebsmodus;

        /// <summary>
        /// GueltigVon, GueltigBis, ZeitVon and ZeitBis are raw strings that nothing here parses. As
        /// a result, "08:00" and "8:00" are different values for Equals.
        /// </summary>
        private string _GueltigBis;

        private string _GueltigVon;

        /// <summary>
        /// Nullable. Equals treats null and 0 as different, although both contribute 0 to the hash.
        /// </summary>
        private int? _RegelPrio;

        /// <summary>
        /// Sondertage and Wochentage hold bit masks. Null and Keiner (0) are unequal in Equals, but
        /// both hash to 0.
        /// </summary>
        private EnumSondertage? _Sondertage;

        private EnumWochentage? _Wochentage;

        private string _ZeitBis;

        private string _ZeitVon;

        private string _Quelle;

        public EingangZeitRegel()
        {
        }

        ~EingangZeitRegel()
        {
        }

        public EnumBetriebsmodus Betriebsmodus
        {
            get
            {
                return this._Betriebsmodus;
            }
            set
            {
                this._Betriebsmodus = value;
            }
        }

        public string GueltigBis
        {
            get
            {
                return this._GueltigBis;
            }
            set
            {
                this._GueltigBis = value;
            }
        }

        public string GueltigVon
        {
            get
            {
                return this._GueltigVon;
            }
            set
            {
                this._GueltigVon = value;
            }
        }

        public int? RegelPrio
        {
            get
            {
                return this._RegelPrio;
            }
            set
            {
                this._RegelPrio = value;
            }
        }

        public EnumSondertage? Sondertage
        {
            get
            {
                return this._Sondertage;
            }
            set
            {
                this._Sondertage = value;
            }
        }

        public EnumWochentage? Wochentage
        {
            get
            {
                return this._Wochentage;
            }
            set
            {
                this._Wochentage = value;
            }
        }

        public string ZeitBis
        {
            get
            {
                return this._ZeitBis;
            }
            set
            {
                this._ZeitBis = value;
            }
        }

        public string ZeitVon
        {
            get
            {
                return this._ZeitVon;
            }
            set
            {
                this._ZeitVon = value;
            }
        }

        public string Quelle
        {
            get
            {
                return this._Quelle;
            }
            set
            {
                this._Quelle = value;
            }
        }

        /// <summary>
        /// Returns false for null and for objects that the as cast rejects; every other object is
        /// passed to the typed Equals below.
        /// </summary>
        public override bool Equals(Object other)
        {
            if (other == null) return false;

            EingangZeitRegel personZeitRegel = other as EingangZeitRegel;
            if (personZeitRegel == null)
                return false;
            else
                return Equals(personZeitRegel);
        }

        public bool Equals(EingangZeitRegel other)
        {
            if (other == null) return false;
            // Same instance: returns true without comparing any fields.
            if (object.ReferenceEquals(this, other)) return true;

            // The static string.Equals accepts nulls. Two nulls are equal, but null and "" are
            // not. With this comparison "mo" equals "MO".
            if (!string.Equals(this.GueltigVon, other.GueltigVon, StringComparison.InvariantCultureIgnoreCase)) return false;
            if (!string.Equals(this.GueltigBis, other.GueltigBis, StringComparison.InvariantCultureIgnoreCase)) return false;
            // Object.Equals boxes both enum values and compares them by number, so an alias such
            // as PERMANENT_AUF equals Dauerfreigabe.
            if (!Object.Equals(this.Betriebsmodus, other.Betriebsmodus)) return false;
            if (!string.Equals(this.Quelle, other.Quelle, StringComparison.InvariantCultureIgnoreCase)) return false;
            if (!string.Equals(this.ZeitVon, other.ZeitVon, StringComparison.InvariantCultureIgnoreCase)) return false;
            if (!string.Equals(this.ZeitBis, other.ZeitBis, StringComparison.InvariantCultureIgnoreCase)) return false;
            // Boxed nullables compare by value: null equals null, and null never equals 0.
            if (!Object.Equals(this.RegelPrio, other.RegelPrio)) return false;
            if (!Object.Equals(this.Sondertage, other.Sondertage)) return false;
            if (!Object.Equals(this.Wochentage, other.Wochentage)) return false;

            return true;
        }

        /// <summary>
        /// Each null string contributes 0, and each non-null string is hashed with
        /// StringComparer.InvariantCultureIgnoreCase. That keeps the hash consistent with the
        /// string checks in Equals: "ab" and "AB" give the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            int hashGueltigVon = this.GueltigVon == null ? 0 : StringComparer.InvariantCultureIgnoreCase.GetHashCode(this.GueltigVon);
            int hashGueltigBis = this.GueltigBis == null ? 0 : StringComparer.InvariantCultureIgnoreCase.GetHashCode(this.GueltigBis);
            int hashBetriebsmodus = this.Betriebsmodus.GetHashCode();
            int hashQuelle = this.Quelle == null ? 0 : StringComparer.InvariantCultureIgnoreCase.GetHashCode(this.Quelle);
            int hashRegelPrio = this.RegelPrio == null ? 0 : this.RegelPrio.GetHashCode();
            int hashSondertage = this.Sondertage == null ? 0 : this.Sondertage.GetHashCode();
            int hashWochentage = this.Wochentage == null ? 0 : this.Wochentage.GetHashCode();
            int hashZeitVon = this.ZeitVon == null ? 0 : StringComparer.InvariantCultureIgnoreCase.GetHashCode(this.ZeitVon);
            int hashZeitBis = this.ZeitBis == null ? 0 : StringComparer.InvariantCultureIgnoreCase.GetHashCode(this.ZeitBis);

            // XOR ignores order, so a rule with ZeitVon "08:00" and ZeitBis "17:00" hashes like
            // one with those two values swapped; Equals still tells them apart. The hash is built
            // from settable properties, so a rule must not be changed while it is a key in a
            // hash-based collection.
            return hashGueltigVon ^ hashGueltigBis ^ hashBetriebsmodus ^ hashQuelle ^ hashRegelPrio ^ hashSondertage ^ hashWochentage ^ hashZeitVon ^ hashZeitBis;
        }

        /// <summary>
        /// ReferenceEquals covers both the same instance and two nulls. The casts to object keep
        /// the null checks from calling this operator again.
        /// </summary>
        public static bool operator ==(EingangZeitRegel eingangZeitRegel1, EingangZeitRegel eingangZeitRegel2)
        {
            if (Object.ReferenceEquals(eingangZeitRegel1, eingangZeitRegel2)) return true;
            if ((object)eingangZeitRegel1 == null || (object)eingangZeitRegel2 == null)
                return false;

            return eingangZeitRegel1.Equals(eingangZeitRegel2);
        }

        /// <summary>
        /// Mirrors == exactly, so a != b is always the negation of a == b, including when one or
        /// both sides are null.
        /// </summary>
        public static bool operator !=(EingangZeitRegel eingangZeitRegel1, EingangZeitRegel eingangZeitRegel2)
        {
            if (Object.ReferenceEquals(eingangZeitRegel1, eingangZeitRegel2)) return false;
            if ((object)eingangZeitRegel1 == null || (object)eingangZeitRegel2 == null)
                return true;

            return !eingangZeitRegel1.Equals(eingangZeitRegel2);
        }
    }
}
