/*
 * Describes one EingangGruppe: Token, GlobalName, an optional DordalixId, Region and a list of
 * token strings. Only that list is created in the constructor, so it starts empty while the other
 * values start null or without a value.
 */
using System.Collections.Generic;

namespace RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Profil
{
    public class EingangGruppe
    {
        private string _Token;

        private string _GlobalName;

        private int? _DordalixId;

        /// <summary>
        /// Holds plain strings rather than Eingang objects, so nothing here keeps it in step with
        /// the profile's Eingaenge. Unknown and duplicate tokens are stored as given.
        /// </summary>
        private List<string> _RefEingangTokens;

        private string _Region;

        public EingangGruppe()
        {
            this._RefEingangTokens = new List<string>();
        }

        ~EingangGruppe()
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

        public List<string> RefEingangTokens
        {
            get
            {
                return this._RefEingangTokens;
            }
            set
            {
                this._RefEingangTokens = value;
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
