/*
 * Stores, edits, deletes and reads time lines of a time zone in TAB_ZEITLINIE, scoped to the
 * caller's tenant taken from the AuthPrincipalModel. Add and Edit first check the From/To strings.
 * When the time zone is referenced by a person offline setting, they also limit how many lines the
 * zone may have and which special-day value a line may use. Each of Add, Edit and Delete opens its
 * own short-lived context, saves, then flags the device sync service. Add and Edit then return the
 * row freshly read back through Get. The two fixed-line methods create preset rows without any of
 * these checks or the sync flag.
 */
using System;
using System.Data;
using System.Data.Entity;
using System.Globalization;
using System.Linq;
using System.Runtime.ConstrainedExecution;
using System.Security.Policy;
using System.Text.RegularExpressions;
using AutoMapper;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using log4net;
using ZK.Service.BusinessLayer.Helper;
using ZK.Service.BusinessLayer.Interfaces;
using ZK.Service.BusinessLayer.Interfaces.Enums;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;

namespace ZK.Service.BusinessLayer.Services
{
    /// <summary>
    /// Each public method checks its arguments before touching the database; every query runs in a
    /// context created and disposed within that one call, so no entity is shared between calls.
    /// </summary>
    public class ZeitlinieService : IZeitlinieService
    {
        private IDBContextFactory _DBContextFactory;
        private IMapper _Mapper;
        private readonly IGeraeteSyncService _GeraeteSyncService;
        private static readonly ILog _Log = LogManager.GetLogger(typeof(SondertagService));
        
        /// <summary>
        /// All three dependencies are mandatory; a null argument throws immediately rather than
        /// failing on first use.
        /// </summary>
        public ZeitlinieService(IDBContextFactory dbContextFactory, IMapper mapper, IGeraeteSyncService geraeteSyncService)
        {
            _DBContextFactory = dbContextFactory ?? throw new ArgumentNullException(nameof(dbContextFactory));
            _Mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            _GeraeteSyncService = geraeteSyncService ?? throw new ArgumentNullException(nameof(geraeteSyncService));
        }

        /// <summary>
        /// Order matters: tenant is copied from the principal, person-related rules run, times are
        /// validated, then the row is inserted. Any failing check throws before anything is
        /// written.
        /// </summary>
        public ZeitlinieModel Add(ZeitlinieModel zeitlinieModel, AuthPrincipalModel apModel)
        {
            if (zeitlinieModel == null)
            {
                throw new ArgumentNullException(nameof(zeitlinieModel));
            }

            // An empty zone id is rejected because the row must belong to a zone and the person
            // checks below query by it.
            if (zeitlinieModel.RefIdZeitzone == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(zeitlinieModel.RefIdZeitzone));
            }
            
            //err
            if (apModel == null)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }
            //ok
            zeitlinieModel.RefIdMandant = apModel.RefIdMandant;

            // The extra rules apply only when some person offline setting points at this zone;
            // otherwise any number of lines and any special-day value is accepted.
            if (IsZeitzoneUsedInPersonOfflineeinstellung(zeitlinieModel.RefIdZeitzone))
            {
                CheckNumOfZeitlinienIfIsUsedInPerson(zeitlinieModel);
                CheckSondertageIfIsUsedInPerson(zeitlinieModel);
            }
            
            // The result is not used; the method either throws or returns true.
            ValidateVonBis(zeitlinieModel);

            var id = Guid.NewGuid();
            using (var model = _DBContextFactory.CreateDBContext())
            {
                // The mapped entity's ID and tenant are overwritten right after mapping, so values
                // supplied by the caller for these are ignored.
                var newZeitlinie = _Mapper.Map<TAB_ZEITLINIE>(zeitlinieModel);

                newZeitlinie.ID = id;
                newZeitlinie.S_REFID_MANDANT = apModel.RefIdMandant;
                // Von and Bis have already passed the H:mm/HH:mm check, so parsing yields today's
                // date with that time. Only the time part survives the "HH:mm:ss" formatting, with
                // the From time passed through FirstOfMinute and the To time through LastOfMinute.
                var von = DateTime.Parse(zeitlinieModel.Von);
                var bis = DateTime.Parse(zeitlinieModel.Bis);
                newZeitlinie.VON = von.FirstOfMinute().ToString("HH:mm:ss"); 
                newZeitlinie.BIS = bis.LastOfMinute().ToString("HH:mm:ss");
                // Rows created here are always marked with the custom type, unlike the preset rows
                // from AddImmerZeitLinie and AddNieZeitLinie.
                newZeitlinie.TYP = ServiceText.Zeitlinie_Typ_Custom;

                model.UpdateLastChangeAndModifier(newZeitlinie);

                model.TAB_ZEITLINIE.Add(newZeitlinie);
                model.SaveChanges();
            }
            // The sync flag is set only after SaveChanges succeeded; an exception above leaves it
            // untouched.
            _GeraeteSyncService.SetOrAddIsSyncRequired(true, apModel);
            // Re-reading through Get returns the stored form (normalised times, server-set fields)
            // instead of echoing the input model.
            return Get(id, apModel);
        }

        /// <summary>
        /// Throws if the zone already holds two or more lines, so a zone used by a person can end
        /// up with at most two.
        /// </summary>
        private void CheckNumOfZeitlinienIfIsUsedInPerson(ZeitlinieModel zeitlinieModel)
        {
            if(IsNumOfResultingZeitLinienBiggerThanTwo(zeitlinieModel.RefIdZeitzone))
            {
                _Log.Warn("Can´t add Zeitlinie, because Zeitzone is already added to Person. There are not more than two allowed");
                throw new Exception(ServiceText._ErrorMsg_AddZeitlinieToZeitzone_AlreadyAssignedToPerson_MoreThanTwoZeitlinienNotAllowed);
            }
        }

        /// <summary>
        /// Only the value 0 and SondertagTypeEnum.Feiertag pass; any other special-day value throws
        /// when the zone is used by a person.
        /// </summary>
        private void CheckSondertageIfIsUsedInPerson(ZeitlinieModel zeitlinieModel)
        {
            if (zeitlinieModel.Sondertage != 0 && zeitlinieModel.Sondertage != SondertagTypeEnum.Feiertag)
            {
                _Log.Warn($"Zeitlinie [RefId: {zeitlinieModel.Id}] is not valid for DORDALIX, because the affected Zeitzone is already added to Person. There is just SondertagesType 1 supported");
                throw new Exception(ServiceText.ErrorMsg_Person_Zeitzone_JustSondertagType1_IsAllowed);
            }
        }

        /// <summary>
        /// Opens a separate context just for this existence query, so it may be called before or
        /// inside another open context.
        /// </summary>
        private bool IsZeitzoneUsedInPersonOfflineeinstellung(Guid zeitzoneId)
        {
            using (var model = _DBContextFactory.CreateDBContext())
            {
                var personOfflineeinstellung =
                    model.TAB_PERSON_OFFLINEEINSTELLUNG.Where(ds => ds.REFID_ZEITZONE == zeitzoneId);
                // FirstOrDefault stops at the first matching row; the entity itself is discarded,
                // only its presence matters.
                return personOfflineeinstellung.FirstOrDefault() != null;
            }
        }

        /// <summary>
        /// Counts the zone's existing lines across all tenants, since GetAllForZeitzone does not
        /// filter by tenant. For example, two existing lines give Length 2 &gt; 1, so adding a
        /// third is refused.
        /// </summary>
        private bool IsNumOfResultingZeitLinienBiggerThanTwo(Guid zeitzoneId)
        {
            var zklLinien = this.GetAllForZeitzone(zeitzoneId);

            return zklLinien.Length > 1;
        }

        /// <summary>
        /// Deletes a single line only if it belongs to the caller's tenant; an unknown or foreign
        /// id is silently ignored.
        /// </summary>
        public void Delete(Guid zeitlinieId, AuthPrincipalModel apModel)
        {
            if (Guid.Empty == zeitlinieId)
            {
                throw new ArgumentNullException(nameof(zeitlinieId));
            }


            //err
            if (apModel == null)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            using (var model = _DBContextFactory.CreateDBContext())
            {
                var zeitlinienToDelete = model.TAB_ZEITLINIE.FirstOrDefault(ds => ds.ID == zeitlinieId  &&  ds.S_REFID_MANDANT == apModel.RefIdMandant);
                if (zeitlinienToDelete != null)
                {
                    model.Entry(zeitlinienToDelete).State = EntityState.Deleted;
                }
                // SaveChanges runs even when nothing was marked deleted, and the sync flag below
                // is set in both cases.
                model.SaveChanges();
            }
            _GeraeteSyncService.SetOrAddIsSyncRequired(true, apModel);
        }

        /// <summary>
        /// Removes every line of the zone owned by the caller's tenant. Unlike Delete, it does not
        /// set the device sync flag.
        /// </summary>
        public void DeleteAllForZeitzone(Guid zeitzoneId, AuthPrincipalModel apModel)
        {
            if (Guid.Empty == zeitzoneId)
            {
                throw new ArgumentNullException(nameof(zeitzoneId));
            }


            //err
            if (apModel == null)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }
            using (var model = _DBContextFactory.CreateDBContext())
            {
                // ToArray never returns null, so the null check below always passes; an empty
                // array simply deletes nothing.
                var zeitlinienToDelete = model.TAB_ZEITLINIE.Where(ds => ds.REFID_ZEITZONE == zeitzoneId &&  ds.S_REFID_MANDANT == apModel.RefIdMandant).ToArray();
                if (zeitlinienToDelete != null)
                {
                    foreach (var toDel in zeitlinienToDelete)
                    {
                        model.Entry(toDel).State = EntityState.Deleted;
                    }
                }
                model.SaveChanges();
            }
        }

        /// <summary>
        /// Returns null when the line does not exist for this tenant. Times are validated before
        /// the special-day rule, and the line-count rule is applied only when the line moves to
        /// another zone.
        /// </summary>
        public ZeitlinieModel Edit(ZeitlinieModel zeitlinieModel, AuthPrincipalModel apModel)
        {
            if (zeitlinieModel == null)
            {
                throw new ArgumentNullException(nameof(zeitlinieModel));
            }

            if (zeitlinieModel.RefIdZeitzone == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(zeitlinieModel.RefIdZeitzone));
            }


            //err
            if (apModel == null)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            //ok
            zeitlinieModel.RefIdMandant = apModel.RefIdMandant;

            ValidateVonBis(zeitlinieModel);

            if (IsZeitzoneUsedInPersonOfflineeinstellung(zeitlinieModel.RefIdZeitzone))
            {
                CheckSondertageIfIsUsedInPerson(zeitlinieModel);
            }
            
            using (var model = _DBContextFactory.CreateDBContext())
            {
                // The tenant condition prevents editing a line of another tenant even when its id
                // is known.
                var zeitlinieToSave = model.TAB_ZEITLINIE.FirstOrDefault(ds => ds.ID == zeitlinieModel.Id && ds.S_REFID_MANDANT == apModel.RefIdMandant);
                if (zeitlinieToSave == null)
                {
                    _Log.Error($"Edit Zeitlinie-Id {zeitlinieModel.Id} not found");
                    return null;
                }

                // A line staying in its own zone does not change the count, so the two-line limit
                // is checked only when moving it into a different zone that is used by a person.
                if (zeitlinieToSave.REFID_ZEITZONE != zeitlinieModel.RefIdZeitzone && IsZeitzoneUsedInPersonOfflineeinstellung(zeitlinieModel.RefIdZeitzone))
                {
                    CheckNumOfZeitlinienIfIsUsedInPerson(zeitlinieModel);
                }

                var von = DateTime.Parse(zeitlinieModel.Von);
                var bis = DateTime.Parse(zeitlinieModel.Bis);
                zeitlinieToSave.VON = von.FirstOfMinute().ToString("HH:mm:ss");
                zeitlinieToSave.BIS = bis.LastOfMinute().ToString("HH:mm:ss");
                // Fields are copied one by one instead of mapping, so TYP, ID and tenant of the
                // stored row are kept.
                zeitlinieToSave.REFID_ZEITZONE = zeitlinieModel.RefIdZeitzone;
                zeitlinieToSave.WOCHENTAGE = (int)zeitlinieModel.Wochentage;
                zeitlinieToSave.SONDERTAGE = (int)zeitlinieModel.Sondertage;
                zeitlinieToSave.S_COMMENT = zeitlinieModel.Comment;
                model.UpdateLastChangeAndModifier(zeitlinieToSave);
                model.SaveChanges();
            }
            _GeraeteSyncService.SetOrAddIsSyncRequired(true, apModel);
            // Re-read through Get so the caller receives the stored, normalised values.
            return Get(zeitlinieModel.Id, apModel);
        }

   
        /// <summary>
        /// Returns null, after logging, when the id is unknown or belongs to another tenant.
        /// </summary>
        public ZeitlinieModel Get(Guid zeitlinieId, AuthPrincipalModel apModel) 
        {
            if (Guid.Empty == zeitlinieId)
            {
                throw new ArgumentNullException(nameof(zeitlinieId));
            }


            //err
            if (apModel == null)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }
            //OK
            using (var model = _DBContextFactory.CreateDBContext())
            {
                var existingEntity = model.TAB_ZEITLINIE.Where(ds => ds.ID == zeitlinieId &&  ds.S_REFID_MANDANT == apModel.RefIdMandant).FirstOrDefault();
                if (existingEntity == null)
                {
                    _Log.Error($"Zeitlinie {zeitlinieId} not found in TAB_ZEITLINIE");
                    return null;
                }


                var result = _Mapper.Map<ZeitlinieModel>(existingEntity);
                return result;
            }
        }

        /// <summary>
        /// Returns all lines of the zone regardless of tenant; an unknown zone gives an empty
        /// array, not null.
        /// </summary>
        public ZeitlinieModel[] GetAllForZeitzone(Guid zeitzoneId)
        {
            if (Guid.Empty == zeitzoneId)
            {
                throw new ArgumentNullException(nameof(zeitzoneId));
            }

            using (var model = _DBContextFactory.CreateDBContext())
            {
                var existingZeitlinien = model.TAB_ZEITLINIE.Where(ds => ds.REFID_ZEITZONE == zeitzoneId).ToArray();
                var result = _Mapper.Map<ZeitlinieModel[]>(existingZeitlinien);
                return result;
            }
        }

        /// <summary>
        /// Returns every line of the given tenant, across all its zones; it takes the tenant id
        /// directly instead of a principal.
        /// </summary>
        public ZeitlinieModel[] GetAll(Guid refIdMandant)
        {
            if (Guid.Empty == refIdMandant)
            {
                throw new ArgumentNullException(nameof(refIdMandant));
            }

            using (var model = _DBContextFactory.CreateDBContext())
            {
                var existingZeitlinien = model.TAB_ZEITLINIE.Where(ds => ds.S_REFID_MANDANT == refIdMandant).ToArray();
                var result = _Mapper.Map<ZeitlinieModel[]>(existingZeitlinien);
                return result;
            }
        }

        /// <summary>
        /// Returns false for null, empty or whitespace-only input instead of throwing, so
        /// ValidateVonBis can report which field was wrong.
        /// </summary>
        private bool ValidateTimeString(string time)
        {
            if (string.IsNullOrWhiteSpace(time) == true)
            {
                return false;
            }

            // Accepts hours 0–23 with one or two digits and exactly two minute digits, no seconds.
            // For example "7:05" and "23:59" match, while "24:00", "07:5" and "07:05:00" do not.
            string pattern = @"^([01]?\d|2[0-3]):([0-5]\d)$";
            Regex regex = new Regex(pattern);
            bool isValid = regex.IsMatch(time);

            return isValid;
        }


        /// <summary>
        /// Throws a FormatException naming 'Von' or 'Bis' for a bad format, or an ArgumentException
        /// when From is later than To.
        /// </summary>
        private bool ValidateVonBis(ZeitlinieModel zeitlinieModel)
        {
            if (zeitlinieModel == null)
            {
                throw new ArgumentNullException(nameof(zeitlinieModel));
            }

            if (ValidateTimeString(zeitlinieModel.Von) == false)
            {
                throw new System.FormatException(ServiceText._ErrorMsg_Zeitlinie_Validate_FalschesFormat + " 'Von'");
            }

            if (ValidateTimeString(zeitlinieModel.Bis) == false)
            {
                throw new System.FormatException(ServiceText._ErrorMsg_Zeitlinie_Validate_FalschesFormat + " 'Bis'");
            }

            // Compares as time spans, so "9:00" vs "10:00" is ordered correctly where a string
            // comparison would not be. Equal times pass, giving a zero-length range.
            if (TimeSpan.Parse(zeitlinieModel.Von, CultureInfo.InvariantCulture) > TimeSpan.Parse(zeitlinieModel.Bis, CultureInfo.InvariantCulture))
            {
                throw new System.ArgumentException(ServiceText._ErrorMsg_Zeitlinie_Validate_VonGroesserBis ?? "");
            }

            return true;
        }




       /// <summary>
       /// Inserts a preset row of type IMMER spanning the whole day. It skips format validation,
       /// the person rules and the sync flag, and the caller must supply the tenant explicitly.
       /// </summary>
       public   void AddImmerZeitLinie(Guid  refIdMandant, Guid  refIdZeitzone)
        {
            if (Guid.Empty == refIdMandant)
            {
                throw new ArgumentNullException(nameof(refIdMandant));
            }
            if (Guid.Empty == refIdZeitzone)
            {
                throw new ArgumentNullException(nameof(refIdZeitzone));
            }
            using (var model = _DBContextFactory.CreateDBContext())
            {
                var newZeitlinie = new TAB_ZEITLINIE();
                newZeitlinie.TYP = ServiceText.Zeitlinie_Typ_IMMER;
                newZeitlinie.ID = Guid.NewGuid();
                newZeitlinie.S_REFID_MANDANT = refIdMandant;
                newZeitlinie.VON = "00:00:00";
                newZeitlinie.BIS = "23:59:59";
                // Fixed weekday and special-day masks used for this preset; they bypass the
                // SondertagTypeEnum rule checked in Add and Edit.
                newZeitlinie.WOCHENTAGE = 127;
                newZeitlinie.SONDERTAGE = 255;
                newZeitlinie.REFID_ZEITZONE = refIdZeitzone;
                model.UpdateLastChangeAndModifier(newZeitlinie);
                model.TAB_ZEITLINIE.Add(newZeitlinie);
                model.SaveChanges();
            }
        }

        /// <summary>
        /// Inserts a preset row of type NIE, with the same argument checks as AddImmerZeitLinie and
        /// likewise no validation or sync flag.
        /// </summary>
        public void AddNieZeitLinie(Guid refIdMandant, Guid refIdZeitzone)
        {
            if (Guid.Empty == refIdMandant)
            {
                throw new ArgumentNullException(nameof(refIdMandant));
            }
            if (Guid.Empty == refIdZeitzone)
            {
                throw new ArgumentNullException(nameof(refIdZeitzone));
            }
            using (var model = _DBContextFactory.CreateDBContext())
            {
                var newZeitlinie = new TAB_ZEITLINIE();
                newZeitlinie.TYP = ServiceText.Zeitlinie_Typ_NIE;
                newZeitlinie.ID = Guid.NewGuid();
                newZeitlinie.S_REFID_MANDANT = refIdMandant;
                newZeitlinie.VON = "00:00:00";
                // From and To are both midnight and both masks are zero, giving an empty range on
                // no days.
                newZeitlinie.BIS = "00:00:00";
                newZeitlinie.WOCHENTAGE = 0;
                newZeitlinie.SONDERTAGE = 0;
                newZeitlinie.REFID_ZEITZONE = refIdZeitzone;
                model.UpdateLastChangeAndModifier(newZeitlinie);
                model.TAB_ZEITLINIE.Add(newZeitlinie);
                model.SaveChanges();
            }
        }
    }
}
