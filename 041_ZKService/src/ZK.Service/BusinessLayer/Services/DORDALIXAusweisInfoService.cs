/*
 * Manages ID-card information records in one database table, where each record is identified by
 * project code, mandant token and Uid, and holds a key id and a key generation. Add and Replace
 * first run the shared model validation. Each data method opens its own database context from the
 * factory and disposes it before returning. Add assigns the next free key id within a project and
 * mandant. Replace gives an existing key id a new Uid and raises its generation. Add,
 * UpdateAnzeigeName and Replace finish by reading the saved record back through GetByUid, so
 * callers get the mapped database state.
 */
using AutoMapper;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ZK.Service.BusinessLayer.Interfaces;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;

namespace ZK.Service.BusinessLayer.Services
{
    /// <summary>
    /// Client-Verwaltung für DORDALIX-Ausweis
    /// </summary>
    public class DORDALIXAusweisInfoService : IKFSAusweisInfoService
    {
        #region Fields

        private static log4net.ILog _Log = log4net.LogManager.GetLogger(typeof(DORDALIXAusweisInfoService));
        /// <summary>
        /// Static locks shared by all instances in the process; Add and Replace use separate locks,
        /// so one Add and one Replace can still run at the same time.
        /// </summary>
        private readonly static object _AddLock = new object();
        private readonly static object _ReplaceLock = new object();

        private IDBContextFactory _DBContextFactory;
        private IMapper _Mapper;

        /// <summary>
        /// Inclusive limits used by validation and key assignment; the KeyGeneration maximum of 254
        /// keeps the value below 255, and 16383 is the largest 14-bit value.
        /// </summary>
        private static int KeyGenerationMinValue => 0; //0
        private static int KeyGenerationMaxValue => 254; //254
        private static int ProjectCodeMinValue => 0; //0
        private static int ProjectCodeMaxValue => 16383; //16383
        private static int KeyIdMinValue => 0; //0
        private static int KeyIdMaxValue => 16383; //16383

        #endregion

        #region Constructors

        public DORDALIXAusweisInfoService(IMapper mapper, IDBContextFactory dbContextFactory)
        {
            // Both dependencies are required, so a null argument fails at construction instead of
            // on the first call.
            _Mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            _DBContextFactory = dbContextFactory ?? throw new ArgumentNullException(nameof(dbContextFactory));
        }

        #endregion

        /// <summary>
        /// All PROPERTIES must be valid
        /// </summary>
        /// <param name="dordaLixAusweisInfoModel"></param>
        private void ValidateDORDALIXAusweisInfoModel(DORDALIXAusweisInfoModel dordaLixAusweisInfoModel)
        {
            // Checks run in order and stop at the first failing rule, so the exception type tells
            // which property was rejected.
            if (dordaLixAusweisInfoModel == null)
                throw new ArgumentNullException(nameof(dordaLixAusweisInfoModel));

            if (string.IsNullOrWhiteSpace(dordaLixAusweisInfoModel.Uid))
                throw new ArgumentNullException(nameof(dordaLixAusweisInfoModel.Uid));

            if (dordaLixAusweisInfoModel.ProjectCode > ProjectCodeMaxValue || dordaLixAusweisInfoModel.ProjectCode < ProjectCodeMinValue)
                throw new ArgumentOutOfRangeException(string.Format("range for ProjectCode is {0} to {1}", ProjectCodeMinValue, ProjectCodeMaxValue));

            if (dordaLixAusweisInfoModel.KeyGeneration > KeyGenerationMaxValue || dordaLixAusweisInfoModel.KeyGeneration < KeyGenerationMinValue)
                throw new ArgumentOutOfRangeException(string.Format("range for KeyGeneration is {0} to {1}", KeyGenerationMinValue, KeyGenerationMaxValue));

            if (string.IsNullOrWhiteSpace(dordaLixAusweisInfoModel.MandantToken))
                throw new ArgumentNullException(nameof(dordaLixAusweisInfoModel.MandantToken));

            // A blank KeyIdHexString is accepted, which lets Add receive models without a key id.
            if (!string.IsNullOrWhiteSpace(dordaLixAusweisInfoModel.KeyIdHexString))
            {
                // Parsing as a signed 16-bit hex value means "3FFF" gives 16383 and passes, "4000"
                // gives 16384 and fails the range check, "FFFF" reads as -1 and fails the minimum,
                // and "10000" overflows so TryParse fails.
                if (!short.TryParse(dordaLixAusweisInfoModel.KeyIdHexString, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out short intValue))
                    throw new InvalidCastException("Invalid KeyId");

                if (intValue > KeyIdMaxValue || intValue < KeyIdMinValue)
                    throw new ArgumentOutOfRangeException(string.Format("range for KeyId is {0} to {1}", KeyIdMinValue, KeyIdMaxValue));
            }
        }

        public DORDALIXAusweisInfoModel Add(DORDALIXAusweisInfoModel dordaLixAusweisInfoModel)
        {
            ValidateDORDALIXAusweisInfoModel(dordaLixAusweisInfoModel);

            // The lock keeps the read of the highest key id and the insert from interleaving
            // between threads in this process, so two concurrent Adds cannot compute the same next
            // value here.
            lock (_AddLock)
            {
                using (ZKDBEntities dbContext = _DBContextFactory.CreateDBContext())
                {
                    TAB_DORDALIX_AUSWEISINFORMATIONEN tAB_DORDALIX_AUSWEISINFORMATIONEN = _Mapper.Map<TAB_DORDALIX_AUSWEISINFORMATIONEN>(dordaLixAusweisInfoModel);
                    // A new Guid is set after mapping, so any ID in the incoming model is not
                    // used.
                    tAB_DORDALIX_AUSWEISINFORMATIONEN.ID = Guid.NewGuid();

                    List<string> keyIdHexStringList = dbContext.TAB_DORDALIX_AUSWEISINFORMATIONEN.Where(k => k.PROJECTCODE == dordaLixAusweisInfoModel.ProjectCode
                      && k.MANDANTTOKEN == dordaLixAusweisInfoModel.MandantToken).Select(s => s.KEYIDHEXSTRING).ToList();

                    // Parses every stored key id for this project and mandant as hex and takes the
                    // maximum plus one; with stored "0001" and "0003" the result is 4, and with no
                    // records DefaultIfEmpty gives 0 + 1 = 1.
                    int keyIdInt = keyIdHexStringList.Select(e => int.Parse(e, NumberStyles.HexNumber, CultureInfo.InvariantCulture)).DefaultIfEmpty(0).Max() + 1;
                    // The check comes after the increment, so with 16383 already used the value
                    // 16384 is rejected before anything is saved.
                    if (keyIdInt > KeyIdMaxValue)
                        throw new ArgumentOutOfRangeException(string.Format("max value of KEYID [{0}] is reached", KeyIdMaxValue));

                    // The new id is written back as the hex text of a two-byte value, so later
                    // Adds can parse it with the same hex rule.
                    tAB_DORDALIX_AUSWEISINFORMATIONEN.KEYIDHEXSTRING = Helper.ByteHelper.ConvertByteArrayToHexString(Helper.ByteHelper.ConvertInt16ToByteArrayOfLength2((short)keyIdInt));
                    dbContext.UpdateLastChangeAndModifier(tAB_DORDALIX_AUSWEISINFORMATIONEN);
                    dbContext.TAB_DORDALIX_AUSWEISINFORMATIONEN.Add(tAB_DORDALIX_AUSWEISINFORMATIONEN);

                    dbContext.SaveChanges();
                }

                // The record is read back by Uid, so a second record with the same project,
                // mandant and Uid would make the SingleOrDefault inside GetByUid throw.
                return GetByUid(dordaLixAusweisInfoModel.ProjectCode, dordaLixAusweisInfoModel.Uid, dordaLixAusweisInfoModel.MandantToken);
            }
        }

        public DORDALIXAusweisInfoModel UpdateAnzeigeName(DORDALIXAusweisInfoModel dordaLixAusweisInfoModel)
        {
            using (ZKDBEntities dbContext = _DBContextFactory.CreateDBContext())
            {
                // Looks the record up by project, mandant and Uid; SingleOrDefault throws if more
                // than one record matches.
                TAB_DORDALIX_AUSWEISINFORMATIONEN tAB_DORDALIX_AUSWEISINFORMATIONEN = dbContext.TAB_DORDALIX_AUSWEISINFORMATIONEN.SingleOrDefault(k => k.PROJECTCODE == dordaLixAusweisInfoModel.ProjectCode
                    && k.MANDANTTOKEN == dordaLixAusweisInfoModel.MandantToken
                    && k.UID == dordaLixAusweisInfoModel.Uid);

                // A missing record is reported as ArgumentNullException, not as a null return.
                if (tAB_DORDALIX_AUSWEISINFORMATIONEN == null)
                    throw new ArgumentNullException("entity");

                // Only the display name is changed; key id, generation and Uid stay as stored.
                tAB_DORDALIX_AUSWEISINFORMATIONEN.ANZEIGENAME = dordaLixAusweisInfoModel.AnzeigeName;

                dbContext.UpdateLastChangeAndModifier(tAB_DORDALIX_AUSWEISINFORMATIONEN);
                dbContext.SaveChanges();
            }

            return GetByUid(dordaLixAusweisInfoModel.ProjectCode, dordaLixAusweisInfoModel.Uid, dordaLixAusweisInfoModel.MandantToken);
        }

        /// <summary>
        /// Returns null when no record matches; the mandant token itself is not checked here.
        /// </summary>
        public DORDALIXAusweisInfoModel GetByUid(int projectCode, string uId, string mandantToken)
        {
            if (string.IsNullOrWhiteSpace(uId))
                throw new ArgumentNullException(nameof(uId));

            if (projectCode > ProjectCodeMaxValue || projectCode < ProjectCodeMinValue)
                throw new ArgumentOutOfRangeException(string.Format("range for ProjectCode is {0} to {1}", ProjectCodeMinValue, ProjectCodeMaxValue));

            using (ZKDBEntities dbContext = _DBContextFactory.CreateDBContext())
            {
                TAB_DORDALIX_AUSWEISINFORMATIONEN result = dbContext.TAB_DORDALIX_AUSWEISINFORMATIONEN.SingleOrDefault(k =>
                    k.PROJECTCODE == projectCode
                    && k.UID == uId
                    && k.MANDANTTOKEN == mandantToken);

                DORDALIXAusweisInfoModel dordaLixAusweisInfoModel = null;
                if (result != null)
                    dordaLixAusweisInfoModel = _Mapper.Map<DORDALIXAusweisInfoModel>(result);

                return dordaLixAusweisInfoModel;
            }
        }

        public DORDALIXAusweisInfoModel[] GetAll(int projectCode, string mandantToken)
        {
            using (ZKDBEntities dbContext = _DBContextFactory.CreateDBContext())
            {
                // The query filters only by project and mandant, so the result is empty when none
                // match and is mapped as a whole array.
                TAB_DORDALIX_AUSWEISINFORMATIONEN[] entityList = dbContext.TAB_DORDALIX_AUSWEISINFORMATIONEN.Where(k => k.PROJECTCODE == projectCode && k.MANDANTTOKEN == mandantToken).ToArray();
                DORDALIXAusweisInfoModel[] result = new DORDALIXAusweisInfoModel[] { };
                if (entityList != null)
                    result = _Mapper.Map<DORDALIXAusweisInfoModel[]>(entityList);

                return result;
            }
        }

        /// <summary>
        /// Reassigns an existing key id, found by project, mandant and key id, to a new Uid and
        /// increments its key generation.
        /// </summary>
        public DORDALIXAusweisInfoModel Replace(DORDALIXAusweisInfoModel dordaLixAusweisInfoModel)
        {
            ValidateDORDALIXAusweisInfoModel(dordaLixAusweisInfoModel);

            if (string.IsNullOrWhiteSpace(dordaLixAusweisInfoModel.KeyIdHexString))
                new ArgumentNullException(nameof(dordaLixAusweisInfoModel.KeyIdHexString));

            lock (_ReplaceLock)
            {
                using (ZKDBEntities dbContext = _DBContextFactory.CreateDBContext())
                {
                    // FirstOrDefault takes the first match when several records share this key id.
                    TAB_DORDALIX_AUSWEISINFORMATIONEN replaceEntity = dbContext.TAB_DORDALIX_AUSWEISINFORMATIONEN.FirstOrDefault(k =>
                        k.PROJECTCODE == dordaLixAusweisInfoModel.ProjectCode
                        && k.KEYIDHEXSTRING == dordaLixAusweisInfoModel.KeyIdHexString
                        && k.MANDANTTOKEN == dordaLixAusweisInfoModel.MandantToken);

                    if (replaceEntity == null)
                        throw new ArgumentNullException(nameof(replaceEntity));

                    replaceEntity.UID = dordaLixAusweisInfoModel.Uid;
                    // The generation is raised before the range check, so a stored 254 becomes 255
                    // and throws before SaveChanges, leaving the database unchanged.
                    replaceEntity.KEYGENERATION += 1;
                    replaceEntity.ANZEIGENAME = dordaLixAusweisInfoModel.AnzeigeName;

                    if (replaceEntity.KEYGENERATION > KeyGenerationMaxValue || replaceEntity.KEYGENERATION < KeyGenerationMinValue)
                        throw new ArgumentOutOfRangeException(string.Format("range for KeyGeneration is {0} to {1}", KeyGenerationMinValue, KeyGenerationMaxValue));

                    dbContext.UpdateLastChangeAndModifier(replaceEntity);
                    dbContext.SaveChanges();
                }

                // The result is read by the new Uid, which confirms that the record now carries
                // it.
                return GetByUid(dordaLixAusweisInfoModel.ProjectCode, dordaLixAusweisInfoModel.Uid, dordaLixAusweisInfoModel.MandantToken);
            }
        }
    }
}
