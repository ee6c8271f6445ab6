/*
 * Reads and updates the caller's tenant settings row in TAB_ANLAGENEINSTELLUNG, matched by
 * S_REFID_MANDANT against the principal's RefIdMandant. Both public methods reject a null
 * principal with UnauthorizedAccessException and open their own context from the factory,
 * disposing it when done. Edit first validates the model according to its
 * BerechtigungsgueltigkeitType, then copies six fields onto the tracked row and saves. It then
 * re-reads through Get, so the caller receives the stored state mapped by AutoMapper. A missing
 * row yields null rather than an exception.
 */
using System;
using System.Data.Entity;
using System.Linq;

using AutoMapper;

using RENBETIX.Extensions;
using RENBETIX.Extensions.Authentication.Abstracts.Models;

using log4net;

using ZK.Service.BusinessLayer.Interfaces;
using ZK.Service.BusinessLayer.Interfaces.Enums;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;

namespace ZK.Service.BusinessLayer.Services
{
    public class AnlageneinstellungService : IAnlageneinstellungService
    {
        #region Fields

        private static readonly ILog _Log = LogManager.GetLogger(typeof(AnlageneinstellungService));

        /// <summary>
        /// Supplies a new context per call; every method wraps it in a using block, so no context
        /// outlives a single operation.
        /// </summary>
        private readonly IDBContextFactory _DBContextFactory;
        private readonly IMapper         _Mapper;

        #endregion

        #region Ctor

        public AnlageneinstellungService(IDBContextFactory                              dbContextFactory,
                                         IMapper                              mapper)
        {
            // Null guards make a misconfigured container fail at construction instead of on the
            // first request.
            _DBContextFactory           = dbContextFactory ?? throw new ArgumentNullException(nameof(dbContextFactory));
            _Mapper                     = mapper           ?? throw new ArgumentNullException(nameof(mapper));
        }

        #endregion

        #region Methods

        public AnlageneinstellungModel Get(AuthPrincipalModel apModel)
        {
            if (apModel == null)
            {
                _Log.Error($"User nicht Authentifiziert");
                throw new UnauthorizedAccessException(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            using (ZKDBEntities dbContext = _DBContextFactory.CreateDBContext())
            {
                // Filtered only by tenant, so these settings are per tenant, not per user;
                // FirstOrDefault takes the first matching row.
                TAB_ANLAGENEINSTELLUNG? anlageEinstellung = dbContext.TAB_ANLAGENEINSTELLUNG.FirstOrDefault(e => e.S_REFID_MANDANT == apModel.RefIdMandant);

                if (anlageEinstellung is null)
                {
                    _Log.Error("Anlage Einstellung not found in TAB_ANLAGE_EINSTELLUNG");
                    // Callers get null here, not an exception, and must check for it.
                    return (default);
                }

                AnlageneinstellungModel? result = _Mapper.Map<AnlageneinstellungModel>(anlageEinstellung);

                return (result);
            }
        }
        public AnlageneinstellungModel Edit(AnlageneinstellungModel anlageneinstellungModel, AuthPrincipalModel apModel)
        {
            if (anlageneinstellungModel is null)
            {
                throw new ArgumentNullException(nameof(anlageneinstellungModel));
            }
            if (apModel == null)
            {
                _Log.Error($"User nicht Authentifiziert");
                throw new UnauthorizedAccessException(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            // Validation runs before any database access, so an invalid model throws without
            // opening a context; enum values not listed in this switch pass without any check.
            switch (anlageneinstellungModel.BerechtigungsgueltigkeitType)
            {
                case BerechtigungsgueltigkeitTypeEnum.Stunden:
                    ValidateStunden(anlageneinstellungModel);
                    break;
                case BerechtigungsgueltigkeitTypeEnum.Heute:
                    ValidateHeute(anlageneinstellungModel);
                    break;
                case BerechtigungsgueltigkeitTypeEnum.TageUhrzeit:
                    ValidateTageUhrzeit(anlageneinstellungModel);
                    break;
            }

            using (ZKDBEntities dbContext = _DBContextFactory.CreateDBContext())
            {
                // The row loaded here is change-tracked, so assigning its properties below is
                // enough for SaveChanges to issue an update.
                TAB_ANLAGENEINSTELLUNG? anlageneinstellung = dbContext.TAB_ANLAGENEINSTELLUNG.FirstOrDefault(ds => ds.S_REFID_MANDANT == apModel.RefIdMandant);
                
                if (anlageneinstellung == null)
                {
                    _Log.Error($"Edit AnlageEinstellung not found in TAB_ANLAGE_EINSTELLUNG.");
                    return (default);
                }

                anlageneinstellung.REFID_ZEITZONE = anlageneinstellungModel.RefIdZeitzone;
                // Enums are stored as their Int32 values, so renumbering enum members changes the
                // meaning of rows already stored.
                anlageneinstellung.ANLAGE_TYPE = (Int32)anlageneinstellungModel.AnlageType;
                anlageneinstellung.BERECHTIGUNGSGUELTIGKEIT_TYPE = (Int32)anlageneinstellungModel.BerechtigungsgueltigkeitType;
                // Stunden, Uhrzeit and Tage are written whatever the type is, so for example a
                // Heute setting still stores whatever Stunden and Tage the model carries.
                anlageneinstellung.STUNDEN = anlageneinstellungModel.Stunden;
                anlageneinstellung.UHRZEIT = anlageneinstellungModel.Uhrzeit;
                anlageneinstellung.TAGE = anlageneinstellungModel.Tage;

                // Called before SaveChanges so any changes it makes to the entity go into the same
                // save.
                dbContext.UpdateLastChangeAndModifier(anlageneinstellung);
                dbContext.SaveChanges();
            }

            // Get opens a fresh context after this one is disposed, so the returned model reflects
            // what was actually saved.
            return(Get(apModel));
        }

        /// <summary>
        /// Stunden is required and must lie between 0 and int.MaxValue; for example Stunden = -1
        /// fails the lower bound and the message is formatted with 0 and int.MaxValue.
        /// </summary>
        private void ValidateStunden(AnlageneinstellungModel anlageneinstellungModel)
        {
            if(anlageneinstellungModel.Stunden == null)
            {
                throw new Exception(ServiceText._ErrorMsg_Anlageneinstellung_ValidateStunden_Null);
            }

            int minValue = 0;
            int maxValue = int.MaxValue;

            if (anlageneinstellungModel.Stunden < minValue || anlageneinstellungModel.Stunden > maxValue )
            {
                throw new ArgumentOutOfRangeException(string.Format(ServiceText._ErrorMsg_Anlageneinstellung_ValidateStunden_OutOfRange, minValue, maxValue));
            }
        }
        /// <summary>
        /// The Heute type only needs a time of day; Stunden and Tage are not checked.
        /// </summary>
        private void ValidateHeute(AnlageneinstellungModel anlageneinstellungModel)
        {
            if (anlageneinstellungModel.Uhrzeit == null)
            {
                throw new Exception(ServiceText._ErrorMsg_Anlageneinstellung_ValidateUhrzeit_Null);
            }
        }
        /// <summary>
        /// Tage is checked before Uhrzeit, so a model missing both reports the Tage error first.
        /// </summary>
        private void ValidateTageUhrzeit(AnlageneinstellungModel anlageneinstellungModel)
        {
            if (anlageneinstellungModel.Tage == null)
            {
                throw new Exception(ServiceText._ErrorMsg_Anlageneinstellung_ValidateTage_Null);
            }

            int minValue = 0;
            int maxValue = int.MaxValue;
            if (anlageneinstellungModel.Tage < minValue || anlageneinstellungModel.Tage > maxValue)
            {
                throw new ArgumentOutOfRangeException(string.Format(ServiceText._ErrorMsg_Anlageneinstellung_ValidateTage_OutOfRange, minValue, maxValue));
            }

            if (anlageneinstellungModel.Uhrzeit == null)
            {
                throw new Exception(ServiceText._ErrorMsg_Anlageneinstellung_ValidateUhrzeit_Null);
            }
        }
        #endregion       
    }
}
