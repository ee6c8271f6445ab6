/*
 * Time rule attached to a Person, with validity and time-of-day bounds as strings, an IstVerbot
 * flag, Quelle, RefToken, optional RegelPrio, Sondertage, TypToken and Wochentage. Equality covers
 * all eleven values. Strings are compared with the invariant culture ignoring case, and the rest
 * by value. GetHashCode hashes the strings with the matching comparer, so equal rules share a
 * hash. The == and != operators use the same Equals, so collection lookups and operator
 * comparisons agree on duplicates.
 */
using System;

namespace RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Profil
{
    public class PersonZeitRegel : IEquatable<PersonZeitRegel>
    {
        private string _GueltigBis;

        private string _GueltigVon;

        /// <summary>
        /// A plain bool, false until set. It takes part in Equals and in the hash, where true
        /// contributes 1 and false contributes 0.
        /// </summary>
        private bool _IstVerbot;

        private string _Quelle;

        /// <summary>
        /// Compared ignoring case, so "abc" and "ABC" make two otherwise identical rules equal.
        /// </summary>
        private string _RefToken;

        /// <summary>
        /// Nullable. Null and 0 differ in Equals, but both add 0 to the hash.
        /// </summary>
        private int? _RegelPrio;

        private EnumSondertage? _Sondertage;

        /// <summary>
        /// Nullable. Null and Eingang (0) differ in Equals, but both hash to 0.
        /// </summary>
        private EnumTypToken? _TypToken;

        private EnumWochentage? _Wochentage;

        /// <summary>
        /// ZeitVon and ZeitBis are unparsed strings, so "08:00" and "8:00" count as different
        /// rules.
        /// </summary>
        private string _ZeitBis;

        private string _ZeitVon;

        public PersonZeitRegel()
        {
        }

        ~PersonZeitRegel()
        {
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

        public bool IstVerbot
        {
            get
            {
                return this._IstVerbot;
            }
            set
            {
                this._IstVerbot = value;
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

        public string RefToken
        {
            get
            {
                return this._RefToken;
            }
            set
            {
                this._RefToken = value;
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

        public EnumTypToken? TypToken
        {
            get
            {
                return this._TypToken;
            }
            set
            {
                this._TypToken = value;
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

        /// <summary>
        /// Returns false for null and for objects the as cast rejects; everything else goes to the
        /// typed Equals.
        /// </summary>
        public override bool Equals(Object other)
        {
            if (other == null) return false;

            PersonZeitRegel personZeitRegel = other as PersonZeitRegel;
            if (personZeitRegel == null)
                return false;
            else
                return Equals(personZeitRegel);
        }

        public bool Equals(PersonZeitRegel other)
        {
            if (other == null) return false;
            // Same instance: returns true without comparing fields.
            if (object.ReferenceEquals(this, other)) return true;

            // The static string.Equals treats two nulls as equal, but null and "" as different.
            if (!string.Equals(this.GueltigVon, other.GueltigVon, StringComparison.InvariantCultureIgnoreCase)) return false;
            if (!string.Equals(this.GueltigBis, other.GueltigBis, StringComparison.InvariantCultureIgnoreCase)) return false;
            // Object.Equals boxes the two bools and compares their values.
            if (!Object.Equals(this.IstVerbot, other.IstVerbot)) return false;
            if (!string.Equals(this.Quelle, other.Quelle, StringComparison.InvariantCultureIgnoreCase)) return false;
            if (!string.Equals(this.RefToken, other.RefToken, StringComparison.InvariantCultureIgnoreCase)) return false;
            if (!string.Equals(this.ZeitVon, other.ZeitVon, StringComparison.InvariantCultureIgnoreCase)) return false;
            if (!string.Equals(this.ZeitBis, other.ZeitBis, StringComparison.InvariantCultureIgnoreCase)) return false;
            // Boxed nullables compare by value, and null never equals a value.
            if (!Object.Equals(this.RegelPrio, other.RegelPrio)) return false;
            if (!Object.Equals(this.Sondertage, other.Sondertage)) return false;
            if (!Object.Equals(this.TypToken, other.TypToken)) return false;
            if (!Object.Equals(this.Wochentage, other.Wochentage)) return false;

            return true;
        }

        /// <summary>
        /// Each null string contributes 0, and each non-null string is hashed with
        /// StringComparer.InvariantCultureIgnoreCase, matching the string checks in Equals.
        /// </summary>
        public override int GetHashCode()
        {
            int hashGueltigVon = this.GueltigVon == null ? 0 : StringComparer.InvariantCultureIgnoreCase.GetHashCode(this.GueltigVon);
            int hashGueltigBis = this.GueltigBis == null ? 0 : StringComparer.InvariantCultureIgnoreCase.GetHashCode(this.GueltigBis);
            int hashIstVerbot = this.IstVerbot.GetHashCode();
            int hashQuelle = this.Quelle == null ? 0 : StringComparer.InvariantCultureIgnoreCase.GetHashCode(this.Quelle);
            int hashRefToken = this.RefToken == null ? 0 : StringComparer.InvariantCultureIgnoreCase.GetHashCode(this.RefToken);
            int hashRegelPrio = this.RegelPrio == null ? 0 : this.RegelPrio.GetHashCode();
            int hashSondertage = this.Sondertage == null ? 0 : this.Sondertage.GetHashCode();
            int hashTypToken = this.TypToken == null ? 0 : this.TypToken.GetHashCode();
            int hashWochentage = this.Wochentage == null ? 0 : this.Wochentage.GetHashCode();
            int hashZeitVon = this.ZeitVon == null ? 0 : StringComparer.InvariantCultureIgnoreCase.GetHashCode(this.ZeitVon);
            int hashZeitBis = this.ZeitBis == null ? 0 : StringComparer.InvariantCultureIgnoreCase.GetHashCode(this.ZeitBis);

            // XOR ignores order, so swapping the values of two string fields leaves the hash
            // unchanged; Equals still separates such rules. The hash depends on settable
            // properties, so do not change a rule while it is a key in a hash-based collection.
            return hashGueltigVon ^ hashGueltigBis ^ hashIstVerbot ^ hashQuelle ^ hashRefToken ^ hashRegelPrio ^ hashSondertage ^ hashTypToken ^ hashWochentage ^ hashZeitVon ^ hashZeitBis;
        }

        /// <summary>
        /// ReferenceEquals handles the same instance and two nulls. The casts to object keep the
        /// null checks from calling this operator recursively.
        /// </summary>
        public static bool operator ==(PersonZeitRegel personZeitRegel1, PersonZeitRegel personZeitRegel2)
        {
            if (Object.ReferenceEquals(personZeitRegel1, personZeitRegel2)) return true;
            if ((object)personZeitRegel1 == null || (object)personZeitRegel2 == null)
                return false;

            return personZeitRegel1.Equals(personZeitRegel2);
        }

        /// <summary>
        /// Mirrors ==, so a != b is always the negation of a == b, including for null operands.
        /// </summary>
        public static bool operator !=(PersonZeitRegel personZeitRegel1, PersonZeitRegel personZeitRegel2)
        {
            if (Object.ReferenceEquals(personZeitRegel1, personZeitRegel2)) return false;
            if ((object)personZeitRegel1 == null || (object)personZeitRegel2 == null)
                return true;

            return !personZeitRegel1.Equals(personZeitRegel2);
        }
    }
}
