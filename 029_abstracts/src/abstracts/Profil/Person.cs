/*
 * Describes one Person: Token, Name, Region, string validity bounds, an optional
 * Berechtigungsgueltigkeit, and two lists, IdentMedien and PersonenZeitRegeln. The constructor
 * creates both lists, and they have no setters. They are therefore never null for the life of the
 * object, and callers change them in place with Add or Remove instead of replacing them.
 */
using System.Collections.Generic;

namespace RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Profil
{
    public class Person
    {
        private string _Token;

        /// <summary>
        /// GueltigVon and GueltigBis are raw strings; nothing here parses them or checks their
        /// order.
        /// </summary>
        private string _GueltigBis;

        private string _GueltigVon;

        private List<IdentMedium> _IdentMedien;

        private List<PersonZeitRegel> _PersonenZeitRegeln;

        private string _Name;

        private string _Region;

        /// <summary>
        /// An auto-property that starts null, so readers must check it before using Dauer or
        /// DauerTyp.
        /// </summary>
        public Berechtigungsgueltigkeit Berechtigungsgueltigkeit { get; set; }

        public Person()
        {
            this._PersonenZeitRegeln = new List<PersonZeitRegel>();
            this._IdentMedien = new List<IdentMedium>();
        }

        ~Person()
        {
        }

        public string Token
        {
            get
            {
                return this._Token;
            }
            set
            {
                this._Token = value;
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

        /// <summary>
        /// Getter only, so this list instance is the one created in the constructor.
        /// </summary>
        public List<IdentMedium> IdentMedien
        {
            get
            {
                return this._IdentMedien;
            }
        }

        public List<PersonZeitRegel> PersonenZeitRegeln
        {
            get
            {
                return this._PersonenZeitRegeln;
            }
        }

        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this._Name = value;
            }
        }

        public string Region
        {
            get
            {
                return this._Region;
            }
            set
            {
                this._Region = value;
            }
        }
    }
}
