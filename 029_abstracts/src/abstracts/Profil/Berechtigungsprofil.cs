/*
 * Root of a Berechtigungsprofil: lists of Eingang, EingangGruppe, Sondertag, Person and region
 * names, plus Version, LastChange, Name, Standort and ServerZeitzone. The constructor gives every
 * list an empty instance, so a new profile can be filled with Add straight away. The setters store
 * whatever they are given, null included, so code that replaces a list must not assume it stays
 * non-null. No logic ties the lists together; the profile only holds them.
 */
using System;
using System.Collections.Generic;

namespace RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Profil
{
    public class Berechtigungsprofil
    {
        private List<Eingang> _Eingaenge;

        private List<EingangGruppe> _EingangGruppen;

        private List<Sondertag> _Kalender;

        /// <summary>
        /// Starts as default(DateTime), which is DateTime.MinValue with Kind Unspecified, so a
        /// profile that has never been stamped reports that value.
        /// </summary>
        private DateTime _LastChange;

        private List<Person> _Personen;

        /// <summary>
        /// Not set in the constructor, so Version stays null until assigned, as do Name, Standort
        /// and ServerZeitzone.
        /// </summary>
        private string _Version;

        private List<string> _AvailableRegions;

        /// <summary>
        /// Runs for every new profile and is the only place the lists are created; a profile built
        /// with a replaced list gets no fallback.
        /// </summary>
        public Berechtigungsprofil()
        {
            this._Eingaenge = new List<Eingang>();
            this._EingangGruppen = new List<EingangGruppe>();
            this._Personen = new List<Person>();
            this._LastChange = default(DateTime);
            this._Kalender = new List<Sondertag>();
            this._AvailableRegions = new List<string>();
        }

        ~Berechtigungsprofil()
        {
        }

        public List<Eingang> Eingaenge
        {
            get
            {
                return this._Eingaenge;
            }
            set
            {
                this._Eingaenge = value;
            }
        }

        public List<EingangGruppe> EingangGruppen
        {
            get
            {
                return this._EingangGruppen;
            }
            set
            {
                this._EingangGruppen = value;
            }
        }

        public List<Sondertag> Kalender
        {
            get
            {
                return this._Kalender;
            }
            set
            {
                this._Kalender = value;
            }
        }

        public DateTime LastChange
        {
            get
            {
                return this._LastChange;
            }
            set
            {
                this._LastChange = value;
            }
        }

        public List<Person> Personen
        {
            get
            {
                return this._Personen;
            }
            set
            {
                this._Personen = value;
            }
        }

        public string Version
        {
            get
            {
                return this._Version;
            }
            set
            {
                this._Version = value;
            }
        }

        /// <summary>
        /// Plain strings. Nothing checks that the Region values of Eingang, EingangGruppe, Person
        /// or Sondertag appear here, and duplicates are accepted.
        /// </summary>
        public List<string> AvailableRegions
        {
            get
            {
                return this._AvailableRegions;
            }
            set
            {
                this._AvailableRegions = value;
            }
        }

        public string Name { get; set; }

        public string Standort { get; set; }

        public string ServerZeitzone { get; set; }
    }
}
