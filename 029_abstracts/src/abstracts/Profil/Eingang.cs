/*
 * Describes one Eingang: Token, GlobalName, an optional DordalixId, Region and its own list of
 * EingangZeitRegel entries. Only the rule list is created in the constructor, so it starts empty,
 * the strings start null, and DordalixId starts without a value.
 */
using System.Collections.Generic;

namespace RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Profil
{
    public class Eingang
    {
        private List<EingangZeitRegel> _EingangZeitRegeln;

        private string _Token;

        private string _GlobalName;

        /// <summary>
        /// Nullable, so an Eingang with no DordalixId stays distinct from one whose id is 0.
        /// </summary>
        private int? _DordalixId;

        private string _Region;

        public Eingang()
        {
            this._EingangZeitRegeln = new List<EingangZeitRegel>();
        }

        ~Eingang()
        {
        }

        /// <summary>
        /// The setter swaps the list reference, so the value can become null. Code still holding
        /// the old list keeps editing a list this Eingang no longer refers to.
        /// </summary>
        public List<EingangZeitRegel> EingangZeitRegeln
        {
            get
            {
                return this._EingangZeitRegeln;
            }
            set
            {
                this._EingangZeitRegeln = value;
            }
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

        public string GlobalName
        {
            get
            {
                return this._GlobalName;
            }
            set
            {
                this._GlobalName = value;
            }
        }

        public int? DordalixId
        {
            get
            {
                return this._DordalixId;
            }
            set
            {
                this._DordalixId = value;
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
