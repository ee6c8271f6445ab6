/*
 * Plain property-only class holding one record that ties a REFID_ZEITZONE to a
 * REFID_ZUTRITTSPROFIL, optionally to REFID_EINGANG or REFID_EINGANGGRUPPE, with S_ bookkeeping
 * fields.
 */
using System;

namespace ZK.Service.DBContext
{
    public class TAB_ZUTRITTSPROFIL_EINGANG_ZEITZONE
    {
        public Guid ID
        {
            get;
            set;
        }

        public Guid REFID_ZEITZONE
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable, unlike the other Guid keys; nothing here requires this or REFID_EINGANGGRUPPE
        /// to be set.
        /// </summary>
        public Guid? REFID_EINGANG
        {
            get;
            set;
        }

        public Guid? REFID_EINGANGGRUPPE
        {
            get;
            set;
        }

        public DateTime S_LASTCHANGE
        {
            get;
            set;
        }

        /// <summary>
        /// No initializer, so S_LASTMODIFIER and S_COMMENT start as null.
        /// </summary>
        public string S_LASTMODIFIER
        {
            get;
            set;
        }

        public string S_COMMENT
        {
            get;
            set;
        }

        public Guid S_REFID_MANDANT
        {
            get;
            set;
        }

        public Guid REFID_ZUTRITTSPROFIL
        {
            get;
            set;
        }
    }
}
