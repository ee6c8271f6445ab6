/*
 * One identification medium, as listed in Person.IdentMedien: a Key, a Label, an optional
 * EnumIdentMediumTyp and a flag. Nothing is set in the constructor, so the strings and Typ start
 * null and the flag starts false.
 */
namespace RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Profil
{
    public class IdentMedium
    {
        private string _Key;

        private string _Label;

        /// <summary>
        /// Nullable, so an unset Typ stays distinct from SOFTWARE, which is value 0 and the enum's
        /// default.
        /// </summary>
        private EnumIdentMediumTyp? _Typ;

        /// <summary>
        /// A plain bool, so it reads false until assigned.
        /// </summary>
        private bool _IgnoreZutrittsWiederholverzoegerung;

        public IdentMedium() { }

        ~IdentMedium()
        {
        }

        public string Key
        {
            get
            {
                return this._Key;
            }
            set
            {
                this._Key = value;
            }
        }

        public string Label
        {
            get
            {
                return this._Label;
            }
            set
            {
                this._Label = value;
            }
        }

        public EnumIdentMediumTyp? Typ
        {
            get
            {
                return this._Typ;
            }
            set
            {
                this._Typ = value;
            }
        }

        public bool IgnoreZutrittsWiederholverzoegerung
        {
            get
            {
                return this._IgnoreZutrittsWiederholverzoegerung;
            }
            set
            {
                this._IgnoreZutrittsWiederholverzoegerung = value;
            }
        }
    }
}
