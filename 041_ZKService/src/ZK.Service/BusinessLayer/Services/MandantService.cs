/*
 * Reads, synchronizes, copies and deletes mandant rows in TAB_MANDANT. Each public method opens
 * its own context from the factory and disposes it before returning, and lookups are mapped into
 * MandantModel through AutoMapper. Sync updates each incoming mandant by token. When no row
 * matches, it inserts the mandant and copies Sondertag, Zeitzone and Zeitlinie rows from the
 * mandant whose token is "InitialMandant", saving after each row and detaching pending inserts
 * when one fails so the rest can continue. Copy and DeleteByToken run stored procedures and return
 * the server messages collected from the SQL connection.
 */
using AutoMapper;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;

namespace ZK.Service.BusinessLayer.Services
{
    /// <summary>
    /// Keeps no state between calls apart from the factory and mapper; every context is created and
    /// disposed inside one public call, and the private helpers work on the context Sync hands
    /// them.
    /// </summary>
    public class MandantService : Interfaces.IMandantService
    {
        /// <summary>
        /// Source of a fresh context for every public call; EditMandant and AddMandant also reach
        /// it indirectly, because they reload their result through Get, which opens a second
        /// context.
        /// </summary>
        private Interfaces.IDBContextFactory _DBContextFactory;
        private IMapper _Mapper;

        /// <summary>
        /// Log
        /// </summary>
        private static log4net.ILog _Log = log4net.LogManager.GetLogger(typeof(MandantService));

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dbContextFactory"></param>
        /// <param name="mapper"></param>
        public MandantService(
            Interfaces.IDBContextFactory dbContextFactory,
            IMapper mapper)
        {
            // Both dependencies are required; a null fails construction instead of the first call.
            _DBContextFactory = dbContextFactory ?? throw new ArgumentNullException(nameof(dbContextFactory));
            _Mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
        }



        public MandantModel GetByToken(string mandantToken)
        {
            // Whitespace-only tokens are rejected like null, but an unknown token is not an error:
            // it is logged and yields null.
            if (string.IsNullOrWhiteSpace(mandantToken))
            {
                throw new ArgumentNullException(nameof(mandantToken));
            }

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                // Without an ordering, if several rows share a token, whichever the database
                // returns first is used.
                var tabMandant = dbContext.TAB_MANDANT.FirstOrDefault(ds => ds.MANDANTTOKEN == mandantToken);
                if (tabMandant == null)
                {
                    _Log.Error($"Mandant Token '{mandantToken}' not found in TAB_MANDANT");
                    return null;
                }

                // Mapped inside the using block, while the context is still open.
                var mandantModel = _Mapper.Map<MandantModel>(tabMandant);
                return mandantModel;
            }
        }

        public MandantModel Get(Guid mandantId)
        {
            // Guid.Empty counts as missing and raises ArgumentNullException, so a Guid.Empty
            // returned by GetIdByToken has to be checked before it is passed here.
            if (mandantId == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(mandantId));
            }

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var tabMandant = dbContext.TAB_MANDANT.Where(ds => ds.ID == mandantId).FirstOrDefault();
                var mandantModel = _Mapper.Map<MandantModel>(tabMandant);
                return mandantModel;
            }
        }

        public Guid GetIdByToken(string mandantToken)
        {
            // Unlike GetByToken, the token is not validated first; a token without a matching row
            // is logged and returned as Guid.Empty rather than null.
            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var tabMandant = dbContext.TAB_MANDANT.Where(ds => ds.MANDANTTOKEN == mandantToken).FirstOrDefault();
                if (tabMandant == null)
                {
                    _Log.Error($"Mandant {mandantToken} not found in TAB_MANDANT");
                    return Guid.Empty;
                }
                return tabMandant.ID;
            }
        }

        public string[] Sync(MandantModel[] mandantModels)
        {
            List<string> messages = new List<string>();
            // A null array is not an exception: the warning text comes back as the only message.
            if (mandantModels == null)
            {
                string text = "Sync mandantModels null";
                _Log.Warn(text);
                messages.Add(text);
                return messages.ToArray();
            }

            // One context serves the whole batch, so later entries see rows saved for earlier
            // ones; for example, two entries with the same new token: the first is inserted, the
            // second finds that row and updates it.
            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                foreach (var mandantModel in mandantModels)
                {
                    // EditMandant returns null only when no row has the token; a null entry in the
                    // array throws here and ends the batch, while entries already processed stay
                    // saved.
                    var editedMandant = EditMandant(dbContext, mandantModel, messages);
                    if (editedMandant == null)
                    {
                        // This notice is added before AddMandant's own messages, so callers see it
                        // ahead of the insert and template-copy lines.
                        messages.Add("Füge neuen Mandanten hinzu.");
                        AddMandant(dbContext, mandantModel, messages);
                    }
                }
            }
            // The array holds the messages of every entry in processing order.
            return messages.ToArray();
        }

        public string[] Copy(
            string mandantToken,
            string newMandantToken,
            string tokenOffset,
            string mandantName,
            string mandantKurzname,
            bool isActive,
            string personDisplayPattern)
        {
            // All six string parameters must be non-blank; isActive is the only argument without a
            // check.
            if (string.IsNullOrWhiteSpace(mandantToken))
            {
                throw new ArgumentNullException(nameof(mandantToken));
            }
            if (string.IsNullOrWhiteSpace(newMandantToken))
            {
                throw new ArgumentNullException(nameof(newMandantToken));
            }
            if (string.IsNullOrWhiteSpace(mandantName))
            {
                throw new ArgumentNullException(nameof(mandantName));
            }
            if (string.IsNullOrWhiteSpace(tokenOffset))
            {
                throw new ArgumentNullException(nameof(tokenOffset));
            }
            if (string.IsNullOrWhiteSpace(mandantKurzname))
            {
                throw new ArgumentNullException(nameof(mandantKurzname));
            }
            if (string.IsNullOrWhiteSpace(personDisplayPattern))
            {
                throw new ArgumentNullException(nameof(personDisplayPattern));
            }

            List<string> dbMessages = new List<string>();
            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                // The handler is attached only when the provider connection is a SqlConnection.
                // With FireInfoMessageEventOnUserErrors set, SQL Server errors of severity 16 or
                // lower arrive as InfoMessage events instead of exceptions, so the procedure's
                // messages end up in dbMessages.
                if (dbContext.Database.Connection is SqlConnection sqlConnection)
                {
                    sqlConnection.FireInfoMessageEventOnUserErrors = true;
                    sqlConnection.InfoMessage += (s, e) =>
                    {
                        dbMessages.Add(e.Message);
                    };
                }
                // CommandTimeout is in seconds; 600 gives the procedure ten minutes before the
                // command is aborted.
                dbContext.Database.CommandTimeout = 600;
                dbContext.SP_MANDANT_COPY_BY_TOKEN(
                    mandantToken,
                    newMandantToken,
                    tokenOffset,
                    mandantName,
                    mandantKurzname,
                    isActive,
                    personDisplayPattern
                    );
            }
            // No separate success flag is returned; the caller gets only the collected server
            // messages, and errors above the info-message severity still surface as exceptions.
            return dbMessages.ToArray();
        }

        public bool DeleteByToken(string mandantToken, out string[] messages)
        {
            if (string.IsNullOrWhiteSpace(mandantToken))
            {
                throw new ArgumentNullException(nameof(mandantToken));
            }

            _Log.Info($"Delete MandantToken {mandantToken} ...");

            List<string> dbMessages = new List<string>();
            bool retVal;
            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                if (dbContext.Database.Connection is SqlConnection sqlConnection)
                {
                    sqlConnection.FireInfoMessageEventOnUserErrors = true;
                    sqlConnection.InfoMessage += (s, e) =>
                    {
                        dbMessages.Add(e.Message);
                    };
                }
                dbContext.Database.CommandTimeout = 600;

                // Output parameter of the procedure, preset to -1 so that an unchanged value reads
                // as failure.
                var result = new System.Data.Entity.Core.Objects.ObjectParameter("Result", -1);
                dbContext.SP_MANDANT_DELETE_BY_TOKEN(
                    mandantToken,
                    result);

                // Any value of 0 or more counts as success; for example, 0 or 3 gives true and -1
                // gives false.
                int resultInt = Convert.ToInt32(result.Value);
                retVal = resultInt > -1;

                if (retVal)
                {
                    _Log.Info($"Mandant mit MandantToken {mandantToken} geloescht");
                }
                else
                {
                    _Log.Error($"Fehler beim Loeschen Mandant mit MandantToken {mandantToken}");
                }
            }

            // messages is assigned on success and failure alike, after the context has been
            // disposed.
            messages = dbMessages.ToArray();
            return retVal;
        }
        /// <summary>
        /// Updates the row that has the model's token and returns the reloaded model, or returns
        /// null when no row has that token, which Sync takes as the signal to insert; the token
        /// itself is never changed.
        /// </summary>
        private MandantModel EditMandant(ZKDBEntities dbContext, MandantModel mandantModel, List<string> messages)
        {
            if (dbContext == null)
            {
                throw new ArgumentNullException(nameof(dbContext));
            }
            if (mandantModel == null)
            {
                throw new ArgumentNullException(nameof(mandantModel));
            }
            if (messages == null)
            {
                throw new ArgumentNullException(nameof(messages));
            }

            var tabMandant = dbContext.TAB_MANDANT.FirstOrDefault(m => m.MANDANTTOKEN == mandantModel.MandantToken);
            if (tabMandant == null)
            {
                return null;
            }

            tabMandant.NAME = mandantModel.Name;
            tabMandant.KURZNAME = mandantModel.Kurzname;
            tabMandant.ISACTIVE = mandantModel.IsActive;
            tabMandant.PERSONDISPLAYPATTERN = mandantModel.PersonDisplayPattern;
            // HasChanges looks at the whole context, so the audit stamp is set only when a copied
            // value actually differs or something else is pending; SaveChanges still runs, and the
            // update message is added even when nothing changed.
            if (dbContext.ChangeTracker.HasChanges())
            {
                dbContext.UpdateLastChangeAndModifier(tabMandant);
            }
            dbContext.SaveChanges();

            string msg = $"Mandant {mandantModel.MandantToken} aktualisiert";
            _Log.Info(msg);
            messages.Add(msg);

            // Get opens its own context, so the result reflects what was just saved rather than
            // the tracked entity.
            return Get(tabMandant.ID);
        }
        /// <summary>
        /// Inserts a new mandant under a fresh Guid, seeds it from the template mandant and returns
        /// the model reloaded through Get.
        /// </summary>
        private MandantModel AddMandant(ZKDBEntities dbContext, MandantModel mandantModel, List<string> messages)
        {
            if (dbContext == null)
            {
                throw new ArgumentNullException(nameof(dbContext));
            }
            if (mandantModel == null)
            {
                throw new ArgumentNullException(nameof(mandantModel));
            }
            if (messages == null)
            {
                throw new ArgumentNullException(nameof(messages));
            }
            Guid guid = Guid.NewGuid();
            // S_REFID_MANDANT is set to the row's own ID, so the new mandant references itself.
            TAB_MANDANT newTabMandant = new TAB_MANDANT
            {
                ID = guid,
                MANDANTTOKEN = mandantModel.MandantToken,
                NAME = mandantModel.Name,
                KURZNAME = mandantModel.Kurzname,
                ISACTIVE = mandantModel.IsActive,
                PERSONDISPLAYPATTERN = mandantModel.PersonDisplayPattern,
                S_REFID_MANDANT = guid,
            };
            dbContext.TAB_MANDANT.Add(newTabMandant);

            dbContext.UpdateLastChangeAndModifier(newTabMandant);
            // The mandant row is saved before the template copies, so it stays stored even if a
            // later copy step fails or throws.
            dbContext.SaveChanges();

            string msg = $"Neuer Mandant {mandantModel.MandantToken} hinzugefügt";
            _Log.Info(msg);
            messages.Add(msg);

            // MandantToken of default Vorlage-Mandant
            string vorlageMandantToken = "InitialMandant";

            // Add Sondertage defaults from Vorlage mandant:
            SondertageAddDefaultsFromVorlageMandant(dbContext, guid, vorlageMandantToken, messages);

            // Add Zeitzone defaults from Vorlage mandant:
            ZeitzoneAddDefaultsFromVorlageMandant(dbContext, guid, vorlageMandantToken, messages);

            return Get(newTabMandant.ID);
        }

        /// <summary>
        /// Copies every Sondertag of the template mandant to RefIdMandant, with one insert and save
        /// per row. A missing template mandant throws before any row is copied; that exception is
        /// outside the try, so it ends AddMandant and Sync. Failures on single rows are logged,
        /// recorded as a message and skipped.
        /// </summary>
        private void SondertageAddDefaultsFromVorlageMandant(ZKDBEntities dbContext, Guid RefIdMandant, string vorlageMandantToken, List<string> messages)
        {
            if (dbContext == null)
            {
                throw new ArgumentNullException(nameof(dbContext));
            }
            if (string.IsNullOrWhiteSpace(vorlageMandantToken))
            {
                throw new ArgumentNullException(nameof(vorlageMandantToken));
            }
            if (messages == null)
            {
                throw new ArgumentNullException(nameof(messages));
            }

            TAB_MANDANT vorlageMandantModel = dbContext.TAB_MANDANT.FirstOrDefault(m => m.MANDANTTOKEN == vorlageMandantToken);
            if (vorlageMandantModel == null)
            {
                throw new Exception("Vorlage-MandantToken not found.");
            }
            var entitySondertageOfVorlageMandant = dbContext.TAB_SONDERTAG.Where(ds => ds.S_REFID_MANDANT == vorlageMandantModel.ID).ToArray();

            foreach (var vorlageSondertagEntity in entitySondertageOfVorlageMandant)
            {
                try
                {
                    // The progress message is added before the insert, so a failed row leaves both
                    // this line and the error line in messages.
                    string text = string.Format(ServiceText.Mandant_Sync_AddNewMandant_AddSondertag, vorlageSondertagEntity.NAME);
                    messages.Add(text);

                    // Guid to new Sondertag
                    Guid sondertagGuid = Guid.NewGuid();


                    TAB_SONDERTAG sondertagEntity = new TAB_SONDERTAG
                    {
                        ID = sondertagGuid,
                        NAME = vorlageSondertagEntity.NAME,
                        TYPE = vorlageSondertagEntity.TYPE,
                        SYMBOL = vorlageSondertagEntity.SYMBOL,
                        FARBE_HINTERGRUND = vorlageSondertagEntity.FARBE_HINTERGRUND,
                        FARBE_VORDERGRUND = vorlageSondertagEntity.FARBE_VORDERGRUND,
                        S_REFID_MANDANT = RefIdMandant,
                        S_COMMENT = vorlageSondertagEntity.S_COMMENT
                    };
                    dbContext.TAB_SONDERTAG.Add(sondertagEntity);
                    dbContext.UpdateLastChangeAndModifier(sondertagEntity);
                    // Saving per row confines a failure to that row; earlier rows are already
                    // stored.
                    dbContext.SaveChanges();
                }
                catch (Exception ex)
                {
                    _Log.Error("MandantService SondertageAddDefaultsFromVorlageMandant. InvalidData", ex);
                    // The failed entity would stay in the Added state and be sent again by the
                    // next SaveChanges; detaching all added entries lets the loop go on with the
                    // next row.
                    DetachAddedEntries(dbContext);
                    messages.Add($"Fehler Sondertag kopieren. InvalidData. {ex?.Message}");
                }
            }
        }

        /// <summary>
        /// Copies the template's Zeitzonen and their Zeitlinien to RefIdMandant. A zone with the
        /// same name already in the target is reused instead of duplicated, but the template's
        /// Zeitlinien are still added to it.
        /// </summary>
        private void ZeitzoneAddDefaultsFromVorlageMandant(ZKDBEntities dbContext, Guid RefIdMandant, string vorlageMandantToken, List<string> messages)
        {
            if (dbContext == null)
            {
                throw new ArgumentNullException(nameof(dbContext));
            }
            if (string.IsNullOrWhiteSpace(vorlageMandantToken))
            {
                throw new ArgumentNullException(nameof(vorlageMandantToken));
            }
            if (messages == null)
            {
                throw new ArgumentNullException(nameof(messages));
            }

            TAB_MANDANT vorlageMandantModel = dbContext.TAB_MANDANT.FirstOrDefault(m => m.MANDANTTOKEN == vorlageMandantToken);
            if (vorlageMandantModel == null)
            {
                throw new Exception("Vorlage-MandantToken not found.");
            }

            var entityZeitzonesOfVorlageMandant = dbContext.TAB_ZEITZONE.Where(ds => ds.S_REFID_MANDANT == vorlageMandantModel.ID).ToArray();
            foreach (var vorlageZeitzoneEntity in entityZeitzonesOfVorlageMandant)
            {
                try
                {
                    // Lines are selected by both the template mandant and the template zone, and
                    // are read before anything is inserted for this zone.
                    var entityZeitlinienOfVorlageMandant =
                        dbContext.TAB_ZEITLINIE
                        .Where(ds => ds.S_REFID_MANDANT == vorlageMandantModel.ID && ds.REFID_ZEITZONE == vorlageZeitzoneEntity.ID)
                        .ToArray();

                    // For example, if the template has two zones named X, the second pass finds
                    // the first copy and attaches its lines to that zone.
                    var zeitzoneEntity = dbContext.TAB_ZEITZONE.FirstOrDefault(zz => zz.NAME == vorlageZeitzoneEntity.NAME && zz.S_REFID_MANDANT == RefIdMandant);
                    if (zeitzoneEntity == null)
                    {
                        string noZeitzoneText = string.Format(
                            ServiceText.Mandant_Sync_AddNewMandant_AddZeitzone,
                            vorlageZeitzoneEntity.NAME);

                        messages.Add(noZeitzoneText);

                        zeitzoneEntity = new TAB_ZEITZONE
                        {
                            ID = Guid.NewGuid(),
                            NAME = vorlageZeitzoneEntity.NAME,
                            TYP = vorlageZeitzoneEntity.TYP,
                            S_REFID_MANDANT = RefIdMandant,
                            S_COMMENT = vorlageZeitzoneEntity.S_COMMENT
                        };
                        dbContext.TAB_ZEITZONE.Add(zeitzoneEntity);
                        dbContext.UpdateLastChangeAndModifier(zeitzoneEntity);
                        dbContext.SaveChanges();
                    }

                    foreach (var vorlageZeitlinieEntity in entityZeitlinienOfVorlageMandant)
                    {
                        string noZeitzoneZeitlinieText = string.Format(
                            ServiceText.Mandant_Sync_AddNewMandant_AddZeitzone_AddZeitlinie,
                            vorlageZeitlinieEntity.TYP);

                        messages.Add(noZeitzoneZeitlinieText);

                        TAB_ZEITLINIE zeitlinieEntity = new TAB_ZEITLINIE
                        {
                            ID = Guid.NewGuid(),
                            TYP = vorlageZeitlinieEntity.TYP,
                            VON = vorlageZeitlinieEntity.VON,
                            BIS = vorlageZeitlinieEntity.BIS,
                            SONDERTAGE = vorlageZeitlinieEntity.SONDERTAGE,
                            WOCHENTAGE = vorlageZeitlinieEntity.WOCHENTAGE,
                            S_COMMENT = vorlageZeitlinieEntity.S_COMMENT,
                            S_REFID_MANDANT = RefIdMandant,
                            REFID_ZEITZONE = zeitzoneEntity.ID
                        };
                        dbContext.UpdateLastChangeAndModifier(zeitlinieEntity);
                        dbContext.TAB_ZEITLINIE.Add(zeitlinieEntity);
                        dbContext.SaveChanges();
                    }
                }
                catch (Exception ex)
                {
                    // A failure on one line abandons the remaining lines of this zone; the zone
                    // and its earlier lines stay saved, and the next template zone is still
                    // processed.
                    _Log.Error("MandantService ZeitzoneAddDefaultsFromVorlageMandant. InvalidData", ex);
                    DetachAddedEntries(dbContext);
                    messages.Add($"Fehler Zeitzone kopieren. InvalidData. {ex?.Message}");
                }
            }
        }

        private static void DetachAddedEntries(ZKDBEntities dbContext)
        {
            // Materialized with ToList because setting State to Detached removes entries from the
            // tracker, which must not change while it is being enumerated.
            foreach (var entry in dbContext.ChangeTracker.Entries().Where(e => e.State == System.Data.Entity.EntityState.Added).ToList())
            {
                entry.State = System.Data.Entity.EntityState.Detached;
            }
        }
    }
}
