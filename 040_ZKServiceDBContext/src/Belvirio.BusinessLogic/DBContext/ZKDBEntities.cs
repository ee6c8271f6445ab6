using log4net;
using System;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Validation;
using System.Linq;
using System.Web;

namespace ZK.Service.DBContext
{
    public class ZKDBEntities : DbContext
    {
        private static readonly ILog _Log = LogManager.GetLogger(typeof(ZKDBEntities));

        public ZKDBEntities()
            : base("name=ZKDBEntities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }

        public virtual DbSet<TAB_SYSTEM> TAB_SYSTEM { get; set; }
        public virtual DbSet<TAB_MANDANT> TAB_MANDANT { get; set; }
        public virtual DbSet<TAB_SONDERTAG> TAB_SONDERTAG { get; set; }
        public virtual DbSet<TAB_KALENDER_TAG> TAB_KALENDER_TAG { get; set; }
        public virtual DbSet<TAB_ZEITZONE> TAB_ZEITZONE { get; set; }
        public virtual DbSet<TAB_EINGANGGRUPPE> TAB_EINGANGGRUPPE { get; set; }
        public virtual DbSet<TAB_TUERCONTROLLER> TAB_TUERCONTROLLER { get; set; }
        public virtual DbSet<TAB_EINGANG_EINGANGGRUPPE> TAB_EINGANG_EINGANGGRUPPE { get; set; }
        public virtual DbSet<TAB_BETRIEBSMODUS> TAB_BETRIEBSMODUS { get; set; }
        public virtual DbSet<TAB_PERSON_PERSONENGRUPPE> TAB_PERSON_PERSONENGRUPPE { get; set; }
        public virtual DbSet<TAB_ZEITLINIE> TAB_ZEITLINIE { get; set; }
        public virtual DbSet<TAB_PERSON_ZUTRITTSPROFIL> TAB_PERSON_ZUTRITTSPROFIL { get; set; }
        public virtual DbSet<TAB_ZUTRITTSPROFIL> TAB_ZUTRITTSPROFIL { get; set; }
        public virtual DbSet<TAB_ZUTRITTSPROFIL_EINGANG_ZEITZONE> TAB_ZUTRITTSPROFIL_EINGANG_ZEITZONE { get; set; }
        public virtual DbSet<TAB_EREIGNIS_RAW_STATUS> TAB_EREIGNIS_RAW_STATUS { get; set; }
        public virtual DbSet<TAB_RSAKEYVERWALTUNG> TAB_RSAKEYVERWALTUNG { get; set; }
        public virtual DbSet<TAB_KALENDER> TAB_KALENDER { get; set; }
        public virtual DbSet<TAB_VERWALTUNGSBEREICH> TAB_VERWALTUNGSBEREICH { get; set; }
        public virtual DbSet<TAB_VERWALTUNGSBEREICH_EINGANG> TAB_VERWALTUNGSBEREICH_EINGANG { get; set; }
        public virtual DbSet<TAB_PERSON> TAB_PERSON { get; set; }
        public virtual DbSet<TAB_TUERCONTROLLER_STATE> TAB_TUERCONTROLLER_STATE { get; set; }
        public virtual DbSet<TAB_GERAETE_SYNC> TAB_GERAETE_SYNC { get; set; }
        public virtual DbSet<TAB_DORDALIX_AUSWEISINFORMATIONEN> TAB_DORDALIX_AUSWEISINFORMATIONEN { get; set; }
        public virtual DbSet<TAB_EREIGNIS> TAB_EREIGNIS { get; set; }
        public virtual DbSet<TAB_ANWESENHEITSBEREICH> TAB_ANWESENHEITSBEREICH { get; set; }
        public virtual DbSet<TAB_PERSON_ANWESENHEITSBEREICH> TAB_PERSON_ANWESENHEITSBEREICH { get; set; }
        public virtual DbSet<TAB_EINGANG> TAB_EINGANG { get; set; }
        public virtual DbSet<TAB_PERSON_ANWESENHEITCHECKIN> TAB_PERSON_ANWESENHEITCHECKIN { get; set; }
        public virtual DbSet<TAB_ANLAGENEINSTELLUNG> TAB_ANLAGENEINSTELLUNG { get; set; }
        public virtual DbSet<TAB_PERSON_OFFLINEEINSTELLUNG> TAB_PERSON_OFFLINEEINSTELLUNG { get; set; }
        public virtual DbSet<TAB_BESUCH> TAB_BESUCH { get; set; }

        [DbFunction("ZKDBEntities", "FUNC_BL_BERECHTIGUNGPROFIL_PERSONZEITREGEL")]
        public virtual IQueryable<FUNC_BL_BERECHTIGUNGPROFIL_PERSONZEITREGEL_Result> FUNC_BL_BERECHTIGUNGPROFIL_PERSONZEITREGEL(Nullable<System.Guid> personId, Nullable<System.Guid> tuercontrollerId, string schemaVersion)
        {
            var personIdParameter = personId.HasValue ?
                new ObjectParameter("personId", personId) :
                new ObjectParameter("personId", typeof(System.Guid));

            var tuercontrollerIdParameter = tuercontrollerId.HasValue ?
                new ObjectParameter("tuercontrollerId", tuercontrollerId) :
                new ObjectParameter("tuercontrollerId", typeof(System.Guid));

            var schemaVersionParameter = schemaVersion != null ?
                new ObjectParameter("schemaVersion", schemaVersion) :
                new ObjectParameter("schemaVersion", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.CreateQuery<FUNC_BL_BERECHTIGUNGPROFIL_PERSONZEITREGEL_Result>("[ZKDBEntities].[FUNC_BL_BERECHTIGUNGPROFIL_PERSONZEITREGEL](@personId, @tuercontrollerId, @schemaVersion)", personIdParameter, tuercontrollerIdParameter, schemaVersionParameter);
        }

        [DbFunction("ZKDBEntities", "FUNC_BL_KREUZSCHLIESSPLAN_GET_BERECHTIGUNG_DETAILS")]
        public virtual IQueryable<FUNC_BL_KREUZSCHLIESSPLAN_GET_BERECHTIGUNG_DETAILS_Result> FUNC_BL_KREUZSCHLIESSPLAN_GET_BERECHTIGUNG_DETAILS(Nullable<System.Guid> mANDANT, Nullable<System.Guid> rEFID_PERSON, Nullable<System.Guid> rEFID_ENTRY_ENTITY, Nullable<bool> iS_EINGANGGRUPPE)
        {
            var mANDANTParameter = mANDANT.HasValue ?
                new ObjectParameter("MANDANT", mANDANT) :
                new ObjectParameter("MANDANT", typeof(System.Guid));

            var rEFID_PERSONParameter = rEFID_PERSON.HasValue ?
                new ObjectParameter("REFID_PERSON", rEFID_PERSON) :
                new ObjectParameter("REFID_PERSON", typeof(System.Guid));

            var rEFID_ENTRY_ENTITYParameter = rEFID_ENTRY_ENTITY.HasValue ?
                new ObjectParameter("REFID_ENTRY_ENTITY", rEFID_ENTRY_ENTITY) :
                new ObjectParameter("REFID_ENTRY_ENTITY", typeof(System.Guid));

            var iS_EINGANGGRUPPEParameter = iS_EINGANGGRUPPE.HasValue ?
                new ObjectParameter("IS_EINGANGGRUPPE", iS_EINGANGGRUPPE) :
                new ObjectParameter("IS_EINGANGGRUPPE", typeof(bool));

            return ((IObjectContextAdapter)this).ObjectContext.CreateQuery<FUNC_BL_KREUZSCHLIESSPLAN_GET_BERECHTIGUNG_DETAILS_Result>("[ZKDBEntities].[FUNC_BL_KREUZSCHLIESSPLAN_GET_BERECHTIGUNG_DETAILS](@MANDANT, @REFID_PERSON, @REFID_ENTRY_ENTITY, @IS_EINGANGGRUPPE)", mANDANTParameter, rEFID_PERSONParameter, rEFID_ENTRY_ENTITYParameter, iS_EINGANGGRUPPEParameter);
        }

        public virtual int SP_DELETE_PERSON(Nullable<System.Guid> rEFID_MANDANT, string pERSONTOKEN)
        {
            var rEFID_MANDANTParameter = rEFID_MANDANT.HasValue ?
                new ObjectParameter("REFID_MANDANT", rEFID_MANDANT) :
                new ObjectParameter("REFID_MANDANT", typeof(System.Guid));

            var pERSONTOKENParameter = pERSONTOKEN != null ?
                new ObjectParameter("PERSONTOKEN", pERSONTOKEN) :
                new ObjectParameter("PERSONTOKEN", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("SP_DELETE_PERSON", rEFID_MANDANTParameter, pERSONTOKENParameter);
        }
        [DbFunction("ZKDBEntities", "FUNC_BL_PERSONEN_BERECHTIGUNGEN")]
        public virtual IQueryable<FUNC_BL_PERSONEN_BERECHTIGUNGEN_Result> FUNC_BL_PERSONEN_BERECHTIGUNGEN(Nullable<System.Guid> mANDANT, Nullable<System.Guid> tUERCONTROLLERID, string tUERCONTROLLERTYPCATEGORIE)
        {
            var mANDANTParameter = mANDANT.HasValue ?
                new ObjectParameter("MANDANT", mANDANT) :
                new ObjectParameter("MANDANT", typeof(System.Guid));

            var tUERCONTROLLERIDParameter = tUERCONTROLLERID.HasValue ?
                new ObjectParameter("TUERCONTROLLERID", tUERCONTROLLERID) :
                new ObjectParameter("TUERCONTROLLERID", typeof(System.Guid));

            var tUERCONTROLLERTYPCATEGORIEParameter = tUERCONTROLLERTYPCATEGORIE != null ?
                new ObjectParameter("TUERCONTROLLERTYPCATEGORIE", tUERCONTROLLERTYPCATEGORIE) :
                new ObjectParameter("TUERCONTROLLERTYPCATEGORIE", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.CreateQuery<FUNC_BL_PERSONEN_BERECHTIGUNGEN_Result>("[ZKDBEntities].[FUNC_BL_PERSONEN_BERECHTIGUNGEN](@MANDANT, @TUERCONTROLLERID, @TUERCONTROLLERTYPCATEGORIE)", mANDANTParameter, tUERCONTROLLERIDParameter, tUERCONTROLLERTYPCATEGORIEParameter);
        }

        [DbFunction("ZKDBEntities", "FUNC_BL_KREUZSCHLIESSPLAN_GET_ENTRYENTITYCOLUMNS_MIT_VERWALTUNGSBEREICH")]
        public virtual IQueryable<FUNC_BL_KREUZSCHLIESSPLAN_GET_ENTRYENTITYCOLUMNS_MIT_VERWALTUNGSBEREICH_Result> FUNC_BL_KREUZSCHLIESSPLAN_GET_ENTRYENTITYCOLUMNS_MIT_VERWALTUNGSBEREICH(Nullable<System.Guid> mANDANT, Nullable<System.Guid> rEFID_VERWALTUNGSBEREICH)
        {
            var mANDANTParameter = mANDANT.HasValue ?
                new ObjectParameter("MANDANT", mANDANT) :
                new ObjectParameter("MANDANT", typeof(System.Guid));

            var rEFID_VERWALTUNGSBEREICHParameter = rEFID_VERWALTUNGSBEREICH.HasValue ?
                new ObjectParameter("REFID_VERWALTUNGSBEREICH", rEFID_VERWALTUNGSBEREICH) :
                new ObjectParameter("REFID_VERWALTUNGSBEREICH", typeof(System.Guid));

            return ((IObjectContextAdapter)this).ObjectContext.CreateQuery<FUNC_BL_KREUZSCHLIESSPLAN_GET_ENTRYENTITYCOLUMNS_MIT_VERWALTUNGSBEREICH_Result>("[ZKDBEntities].[FUNC_BL_KREUZSCHLIESSPLAN_GET_ENTRYENTITYCOLUMNS_MIT_VERWALTUNGSBEREICH](@MANDANT, @REFID_VERWALTUNGSBEREICH)", mANDANTParameter, rEFID_VERWALTUNGSBEREICHParameter);
        }

        [DbFunction("ZKDBEntities", "FUNC_BL_KREUZSCHLIESSPLAN_GET_ENTRYENTITYCOLUMNS_OHNE_VERWALTUNGSBEREICH")]
        public virtual IQueryable<FUNC_BL_KREUZSCHLIESSPLAN_GET_ENTRYENTITYCOLUMNS_OHNE_VERWALTUNGSBEREICH_Result> FUNC_BL_KREUZSCHLIESSPLAN_GET_ENTRYENTITYCOLUMNS_OHNE_VERWALTUNGSBEREICH(Nullable<System.Guid> mANDANT)
        {
            var mANDANTParameter = mANDANT.HasValue ?
                new ObjectParameter("MANDANT", mANDANT) :
                new ObjectParameter("MANDANT", typeof(System.Guid));

            return ((IObjectContextAdapter)this).ObjectContext.CreateQuery<FUNC_BL_KREUZSCHLIESSPLAN_GET_ENTRYENTITYCOLUMNS_OHNE_VERWALTUNGSBEREICH_Result>("[ZKDBEntities].[FUNC_BL_KREUZSCHLIESSPLAN_GET_ENTRYENTITYCOLUMNS_OHNE_VERWALTUNGSBEREICH](@MANDANT)", mANDANTParameter);
        }

        [DbFunction("ZKDBEntities", "FUNC_BL_KREUZSCHLIESSPLAN_GET_ROWS_MIT_VERWALTUNGSBEREICH")]
        public virtual IQueryable<FUNC_BL_KREUZSCHLIESSPLAN_GET_ROWS_MIT_VERWALTUNGSBEREICH_Result> FUNC_BL_KREUZSCHLIESSPLAN_GET_ROWS_MIT_VERWALTUNGSBEREICH(Nullable<System.Guid> mANDANT, Nullable<System.Guid> rEFID_VERWALTUNGSBEREICH)
        {
            var mANDANTParameter = mANDANT.HasValue ?
                new ObjectParameter("MANDANT", mANDANT) :
                new ObjectParameter("MANDANT", typeof(System.Guid));

            var rEFID_VERWALTUNGSBEREICHParameter = rEFID_VERWALTUNGSBEREICH.HasValue ?
                new ObjectParameter("REFID_VERWALTUNGSBEREICH", rEFID_VERWALTUNGSBEREICH) :
                new ObjectParameter("REFID_VERWALTUNGSBEREICH", typeof(System.Guid));

            return ((IObjectContextAdapter)this).ObjectContext.CreateQuery<FUNC_BL_KREUZSCHLIESSPLAN_GET_ROWS_MIT_VERWALTUNGSBEREICH_Result>("[ZKDBEntities].[FUNC_BL_KREUZSCHLIESSPLAN_GET_ROWS_MIT_VERWALTUNGSBEREICH](@MANDANT, @REFID_VERWALTUNGSBEREICH)", mANDANTParameter, rEFID_VERWALTUNGSBEREICHParameter);
        }
        [DbFunction("ZKDBEntities", "FUNC_BL_KREUZSCHLIESSPLAN_GET_ROWS_OHNE_VERWALTUNGSBEREICH")]
        public virtual IQueryable<FUNC_BL_KREUZSCHLIESSPLAN_GET_ROWS_OHNE_VERWALTUNGSBEREICH_Result> FUNC_BL_KREUZSCHLIESSPLAN_GET_ROWS_OHNE_VERWALTUNGSBEREICH(Nullable<System.Guid> mANDANT)
        {
            var mANDANTParameter = mANDANT.HasValue ?
                new ObjectParameter("MANDANT", mANDANT) :
                new ObjectParameter("MANDANT", typeof(System.Guid));

            return ((IObjectContextAdapter)this).ObjectContext.CreateQuery<FUNC_BL_KREUZSCHLIESSPLAN_GET_ROWS_OHNE_VERWALTUNGSBEREICH_Result>("[ZKDBEntities].[FUNC_BL_KREUZSCHLIESSPLAN_GET_ROWS_OHNE_VERWALTUNGSBEREICH](@MANDANT)", mANDANTParameter);
        }

        public virtual int SP_MANDANT_DELETE_BY_TOKEN(string mANDANT_TOKEN, ObjectParameter result)
        {
            var mANDANT_TOKENParameter = mANDANT_TOKEN != null ?
                new ObjectParameter("MANDANT_TOKEN", mANDANT_TOKEN) :
                new ObjectParameter("MANDANT_TOKEN", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("SP_MANDANT_DELETE_BY_TOKEN", mANDANT_TOKENParameter, result);
        }

        public virtual int SP_MANDANT_COPY_BY_TOKEN(string mANDANT_TOKEN, string nEW_MANDANT_TOKEN, string tOKEN_OFFSET, string mANDANT_NAME, string mANDANT_KURZNAME, Nullable<bool> iS_ACTIVE, string pERSON_DISPLAY_PATTERN)
        {
            var mANDANT_TOKENParameter = mANDANT_TOKEN != null ?
                new ObjectParameter("MANDANT_TOKEN", mANDANT_TOKEN) :
                new ObjectParameter("MANDANT_TOKEN", typeof(string));

            var nEW_MANDANT_TOKENParameter = nEW_MANDANT_TOKEN != null ?
                new ObjectParameter("NEW_MANDANT_TOKEN", nEW_MANDANT_TOKEN) :
                new ObjectParameter("NEW_MANDANT_TOKEN", typeof(string));

            var tOKEN_OFFSETParameter = tOKEN_OFFSET != null ?
                new ObjectParameter("TOKEN_OFFSET", tOKEN_OFFSET) :
                new ObjectParameter("TOKEN_OFFSET", typeof(string));

            var mANDANT_NAMEParameter = mANDANT_NAME != null ?
                new ObjectParameter("MANDANT_NAME", mANDANT_NAME) :
                new ObjectParameter("MANDANT_NAME", typeof(string));

            var mANDANT_KURZNAMEParameter = mANDANT_KURZNAME != null ?
                new ObjectParameter("MANDANT_KURZNAME", mANDANT_KURZNAME) :
                new ObjectParameter("MANDANT_KURZNAME", typeof(string));

            var iS_ACTIVEParameter = iS_ACTIVE.HasValue ?
                new ObjectParameter("IS_ACTIVE", iS_ACTIVE) :
                new ObjectParameter("IS_ACTIVE", typeof(bool));

            var pERSON_DISPLAY_PATTERNParameter = pERSON_DISPLAY_PATTERN != null ?
                new ObjectParameter("PERSON_DISPLAY_PATTERN", pERSON_DISPLAY_PATTERN) :
                new ObjectParameter("PERSON_DISPLAY_PATTERN", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("SP_MANDANT_COPY_BY_TOKEN", mANDANT_TOKENParameter, nEW_MANDANT_TOKENParameter, tOKEN_OFFSETParameter, mANDANT_NAMEParameter, mANDANT_KURZNAMEParameter, iS_ACTIVEParameter, pERSON_DISPLAY_PATTERNParameter);
        }

        public virtual ObjectResult<Nullable<bool>> SP_BL_INSERT_TAB_EREIGNIS(Nullable<System.DateTime> eREIGNIS_DATETIME, Nullable<int> eREIGNIS_TYPE, Nullable<System.Guid> rEFID_PERSON, Nullable<System.Guid> rEFID_EINGANG, string iDENTITYTOKEN, string iDENTMEDIUMTOKEN, string sERVICETOKEN, Nullable<System.Guid> rEFID_MANDANT, Nullable<bool> iS_MANUAL, Nullable<System.Guid> rEFID_ANWESENHEITSBEREICH, string cOMMENT)
        {
            var eREIGNIS_DATETIMEParameter = eREIGNIS_DATETIME.HasValue ?
                new ObjectParameter("EREIGNIS_DATETIME", eREIGNIS_DATETIME) :
                new ObjectParameter("EREIGNIS_DATETIME", typeof(System.DateTime));

            var eREIGNIS_TYPEParameter = eREIGNIS_TYPE.HasValue ?
                new ObjectParameter("EREIGNIS_TYPE", eREIGNIS_TYPE) :
                new ObjectParameter("EREIGNIS_TYPE", typeof(int));

            var rEFID_PERSONParameter = rEFID_PERSON.HasValue ?
                new ObjectParameter("REFID_PERSON", rEFID_PERSON) :
                new ObjectParameter("REFID_PERSON", typeof(System.Guid));

            var rEFID_EINGANGParameter = rEFID_EINGANG.HasValue ?
                new ObjectParameter("REFID_EINGANG", rEFID_EINGANG) :
                new ObjectParameter("REFID_EINGANG", typeof(System.Guid));

            var iDENTITYTOKENParameter = iDENTITYTOKEN != null ?
                new ObjectParameter("IDENTITYTOKEN", iDENTITYTOKEN) :
                new ObjectParameter("IDENTITYTOKEN", typeof(string));

            var iDENTMEDIUMTOKENParameter = iDENTMEDIUMTOKEN != null ?
                new ObjectParameter("IDENTMEDIUMTOKEN", iDENTMEDIUMTOKEN) :
                new ObjectParameter("IDENTMEDIUMTOKEN", typeof(string));

            var sERVICETOKENParameter = sERVICETOKEN != null ?
                new ObjectParameter("SERVICETOKEN", sERVICETOKEN) :
                new ObjectParameter("SERVICETOKEN", typeof(string));

            var rEFID_MANDANTParameter = rEFID_MANDANT.HasValue ?
                new ObjectParameter("REFID_MANDANT", rEFID_MANDANT) :
                new ObjectParameter("REFID_MANDANT", typeof(System.Guid));

            var iS_MANUALParameter = iS_MANUAL.HasValue ?
                new ObjectParameter("IS_MANUAL", iS_MANUAL) :
                new ObjectParameter("IS_MANUAL", typeof(bool));

            var rEFID_ANWESENHEITSBEREICHParameter = rEFID_ANWESENHEITSBEREICH.HasValue ?
                new ObjectParameter("REFID_ANWESENHEITSBEREICH", rEFID_ANWESENHEITSBEREICH) :
                new ObjectParameter("REFID_ANWESENHEITSBEREICH", typeof(System.Guid));

            var cOMMENTParameter = cOMMENT != null ?
                new ObjectParameter("COMMENT", cOMMENT) :
                new ObjectParameter("COMMENT", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<bool>>("SP_BL_INSERT_TAB_EREIGNIS", eREIGNIS_DATETIMEParameter, eREIGNIS_TYPEParameter, rEFID_PERSONParameter, rEFID_EINGANGParameter, iDENTITYTOKENParameter, iDENTMEDIUMTOKENParameter, sERVICETOKENParameter, rEFID_MANDANTParameter, iS_MANUALParameter, rEFID_ANWESENHEITSBEREICHParameter, cOMMENTParameter);
        }

        public virtual ObjectResult<Nullable<bool>> SP_BL_INSERT_TAB_EREIGNIS_FROM_DATAHUB(Nullable<System.DateTime> eREIGNIS_DATETIME, Nullable<int> eREIGNIS_TYPE, string pERSONTOKEN, string eINGANGTOKEN, string iDENTITYTOKEN, string iDENTMEDIUMTOKEN, string sERVICETOKEN, string dATASTORETOKEN, Nullable<System.Guid> rEFID_MANDANT, Nullable<System.DateTime> sENDED_DATETIME)
        {
            var eREIGNIS_DATETIMEParameter = eREIGNIS_DATETIME.HasValue ?
                new ObjectParameter("EREIGNIS_DATETIME", eREIGNIS_DATETIME) :
                new ObjectParameter("EREIGNIS_DATETIME", typeof(System.DateTime));

            var eREIGNIS_TYPEParameter = eREIGNIS_TYPE.HasValue ?
                new ObjectParameter("EREIGNIS_TYPE", eREIGNIS_TYPE) :
                new ObjectParameter("EREIGNIS_TYPE", typeof(int));

            var pERSONTOKENParameter = pERSONTOKEN != null ?
                new ObjectParameter("PERSONTOKEN", pERSONTOKEN) :
                new ObjectParameter("PERSONTOKEN", typeof(string));

            var eINGANGTOKENParameter = eINGANGTOKEN != null ?
                new ObjectParameter("EINGANGTOKEN", eINGANGTOKEN) :
                new ObjectParameter("EINGANGTOKEN", typeof(string));

            var iDENTITYTOKENParameter = iDENTITYTOKEN != null ?
                new ObjectParameter("IDENTITYTOKEN", iDENTITYTOKEN) :
                new ObjectParameter("IDENTITYTOKEN", typeof(string));

            var iDENTMEDIUMTOKENParameter = iDENTMEDIUMTOKEN != null ?
                new ObjectParameter("IDENTMEDIUMTOKEN", iDENTMEDIUMTOKEN) :
                new ObjectParameter("IDENTMEDIUMTOKEN", typeof(string));

            var sERVICETOKENParameter = sERVICETOKEN != null ?
                new ObjectParameter("SERVICETOKEN", sERVICETOKEN) :
                new ObjectParameter("SERVICETOKEN", typeof(string));

            var dATASTORETOKENParameter = dATASTORETOKEN != null ?
                new ObjectParameter("DATASTORETOKEN", dATASTORETOKEN) :
                new ObjectParameter("DATASTORETOKEN", typeof(string));

            var rEFID_MANDANTParameter = rEFID_MANDANT.HasValue ?
                new ObjectParameter("REFID_MANDANT", rEFID_MANDANT) :
                new ObjectParameter("REFID_MANDANT", typeof(System.Guid));

            var sENDED_DATETIMEParameter = sENDED_DATETIME.HasValue ?
                new ObjectParameter("SENDED_DATETIME", sENDED_DATETIME) :
                new ObjectParameter("SENDED_DATETIME", typeof(System.DateTime));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<bool>>("SP_BL_INSERT_TAB_EREIGNIS_FROM_DATAHUB", eREIGNIS_DATETIMEParameter, eREIGNIS_TYPEParameter, pERSONTOKENParameter, eINGANGTOKENParameter, iDENTITYTOKENParameter, iDENTMEDIUMTOKENParameter, sERVICETOKENParameter, dATASTORETOKENParameter, rEFID_MANDANTParameter, sENDED_DATETIMEParameter);
        }

        #region NotDefault Implementation

        public ZKDBEntities(string ConnectionString)
            : base(ConnectionString)
        { }

        public void UpdateLastChangeAndModifier(dynamic entityObj)
        {
            entityObj.S_LASTCHANGE = DateTime.Now;
            dynamic user = HttpContext.Current?.User;
            if (user == null)
            {
                entityObj.S_LASTMODIFIER = "ZK.Service";
            }
            else
            {
                entityObj.S_LASTMODIFIER = user.Identity.Name;
            }
        }

        // http://www.codeproject.com/Articles/450963/Entity-Framework-Detailed-Validation-Messages
        public override int SaveChanges()
        {
            try
            {
                return base.SaveChanges();
            }
            catch (DbEntityValidationException ex)
            {
                // Retrieve the error messages as a list of strings.
                var errorMessages = ex.EntityValidationErrors.SelectMany(x => x.ValidationErrors).Select(x => x.ErrorMessage);

                // Join the list to a single string.
                var fullErrorMessage = string.Join("; ", errorMessages);

                // Combine the original exception message with the new one.
                var exceptionMessage = string.Concat(ex.Message, " The validation errors are: ", fullErrorMessage);

                // Throw a new DbEntityValidationException with the improved exception message.
                var res = new DbEntityValidationException(exceptionMessage, ex.EntityValidationErrors);
                _Log.Error("", res);
                throw res;
            }
        }

        #endregion NotDefault Implementation
    }
}
