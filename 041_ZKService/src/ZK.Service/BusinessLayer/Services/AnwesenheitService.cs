/*
 * Builds presence views for the caller's tenant and records manual release events. GetAll loads
 * the persons visible to the user and the tenant's area-assignment records, each with that
 * person's newest check-in. It then left-joins them by person id, so persons without a record
 * still appear, with no last event. Get resolves one area record by its own id and then fetches
 * and maps its person. AddEreignisZutrittFreigeben stores a release event through the event
 * service, then writes a check-in or check-out row depending on whether the target area counts as
 * outside. Every public method rejects a missing principal, and each database access opens and
 * disposes its own context.
 */
using AutoMapper;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using RENBETIX.Extensions.Linq;
using RENBETIX.Extensions.ZK.Abstracts.Enums;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using ZK.Service.BusinessLayer.Interfaces;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;

namespace ZK.Service.BusinessLayer.Services
{
    public class AnwesenheitService : IAnwesenheitService
    {
        private static readonly ILog _Log = LogManager.GetLogger(typeof(AnwesenheitService));
        /// <summary>
        /// Each method creates and disposes its own context from this factory, so no context is
        /// shared across calls.
        /// </summary>
        private readonly IDBContextFactory _DBContextFactory;
        private readonly IMapper _Mapper;

        private readonly IPersonService _PersonService;
        private readonly IEreignisService _EreignisService;
        private readonly IAnwesenheitsbereichService _AnwesenheitsbereichService;

        /// <summary>
        /// All five dependencies are required; a null argument throws ArgumentNullException naming
        /// that parameter.
        /// </summary>
        public AnwesenheitService(IDBContextFactory dbContextFactory, IMapper mapper, IPersonService personService, IEreignisService ereignisService, IAnwesenheitsbereichService anwesenheitsbereichService)
        {
            this._DBContextFactory = dbContextFactory ?? throw new ArgumentNullException(nameof(dbContextFactory));
            this._Mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));

            this._PersonService = personService ?? throw new ArgumentNullException(nameof(personService));
            this._EreignisService = ereignisService ?? throw new ArgumentNullException(nameof(ereignisService));
            this._AnwesenheitsbereichService = anwesenheitsbereichService ?? throw new ArgumentNullException(nameof(anwesenheitsbereichService));
        }

        /// <summary>
        /// Returns one entry per person from GetAllByUser, not one per area record, because the
        /// persons are the outer side of the join.
        /// </summary>
        public AnwesenheitModel[] GetAll(AuthPrincipalModel apModel)
        {
            // A missing principal is logged and rejected before any data is read.
            if (apModel == null)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new UnauthorizedAccessException(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            var personen = this._PersonService.GetAllByUser(apModel);

            // A null person list returns an empty array without touching the database; an empty
            // list still runs the query and ends with an empty result.
            if (personen == null)
                return new AnwesenheitModel[0];


            var personAnwesenheiten = new List<PersonAnwesenheitModel>();

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                // Materialized inside the using block because the helper query reads the context
                // lazily for each record's check-in, so every read must happen before the context
                // is disposed.
                TabPersonAnwesenheitsbereichQueryModel[] personenAnwesenheitEntities = this.GetPersonAnwesenheitCheckinQuery(dbContext, apModel.RefIdMandant).ToArray();

                foreach (TabPersonAnwesenheitsbereichQueryModel personAnwesenheitEntity in personenAnwesenheitEntities)
                {
                    PersonAnwesenheitModel personAnwesenheit = this.MapPersonAnwesenheitsbereich(personAnwesenheitEntity);

                    personAnwesenheiten.Add(personAnwesenheit);
                }
            }

            // The group join works as a left outer join: with persons A and B and an area record
            // only for A, A gets a group holding its record and B gets an empty group.
            var anwesenheiten =
                from person in personen
                join anwesenheit in personAnwesenheiten on person.Id equals anwesenheit?.RefIdPerson into gj
                select new
                {
                    person = person,
                    anwesenheit = gj
                };

            // LetztesEreignis is the first record of the person's group, or null when the group is
            // empty; with several records for one person, the query's order decides which is
            // taken.
            var result = anwesenheiten.Select(s => new AnwesenheitModel
            {
                Id = s.person.Id,
                Anrede = s.person.Anrede,
                Comment = s.person.Comment,
                LastChange = s.person.LastChange,
                LastModifier = s.person.LastModifier,
                Nachname = s.person.Nachname,
                PersonAnzeigeDisplayPattern = s.person.PersonAnzeigeDisplayPattern,
                PersonToken = s.person.PersonToken,
                RefIdMandant = s.person.RefIdMandant,
                Titel = s.person.Titel,
                Vorname = s.person.Vorname,
                PersonenGruppen = s.person.PersonenGruppen,
                PersonenGruppenV2 = s.person.PersonenGruppenV2,
                PersonalNummer = s.person.PersonalNummer,
                Eintritt = s.person.Eintritt,
                Austritt = s.person.Austritt,
                IsActiveInZK = s.person.IsActiveInZK,
                IsGesperrt = s.person.IsGesperrt,
                IsIgnoreZutrittsWdhverzoegerung = s.person.IsIgnoreZutrittsWdhverzoegerung,
                IsInZK = s.person.IsInZK,
                IsInUse = s.person.IsInUse,
                LetztesEreignis = s.anwesenheit?.FirstOrDefault()
            });

            // ToArray runs the deferred join and projection once, so the caller gets a fixed
            // snapshot.
            return result.ToArray();
        }

        /// <summary>
        /// Looks up by the area record's id, not the person id; returns null both when no record
        /// matches within the caller's tenant and when the person service finds no person.
        /// </summary>
        public AnwesenheitModel Get(Guid refIdPersonAnwesenheitsbereich, AuthPrincipalModel apModel)
        {
            if (apModel == null)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new UnauthorizedAccessException(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            PersonAnwesenheitModel personAnwesenheit;
            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                // The pre-filtered query goes through the shared helper so that the tenant filter
                // and the check-in lookup apply to this single record too.
                IQueryable<TAB_PERSON_ANWESENHEITSBEREICH> query = dbContext.TAB_PERSON_ANWESENHEITSBEREICH.Where(bereich => bereich.ID == refIdPersonAnwesenheitsbereich);
                TabPersonAnwesenheitsbereichQueryModel personAnwesenheitEntity = GetPersonAnwesenheitCheckinQuery(dbContext, apModel.RefIdMandant, query).FirstOrDefault();
                if (personAnwesenheitEntity == null)
                {
                    _Log.Error($"PersonAnwesenheitsbereich-Id {refIdPersonAnwesenheitsbereich} not found in TAB_PERSON_ANWESENHEITSBEREICH");
                    // A missing record is logged as an error and returned as null rather than
                    // thrown.
                    return null;
                }
                personAnwesenheit = MapPersonAnwesenheitsbereich(personAnwesenheitEntity);
            }

            // The person is loaded after the context is disposed, through the person service and
            // with the same principal.
            var person = _PersonService.Get(personAnwesenheit.RefIdPerson, apModel);
            if (person == null)
            {
                return null;
            }

            // Person fields are copied by the AutoMapper configuration here, whereas GetAll copies
            // them by hand.
            var anwesenheit = _Mapper.Map<AnwesenheitModel>(person);
            anwesenheit.LetztesEreignis = personAnwesenheit;
            return anwesenheit;
        }

        /// <summary>
        /// Returns the event service's insert result; the check-in update runs whatever that result
        /// is, and exceptions from either step propagate.
        /// </summary>
        public bool AddEreignisZutrittFreigeben(PersonAnwesenheitModel personAnwesenheitModel, AuthPrincipalModel apModel)
        {
            if (personAnwesenheitModel == null)
                throw new ArgumentNullException(nameof(personAnwesenheitModel));

            if (apModel == null)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new UnauthorizedAccessException(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            // Overwrites the tenant on the caller's model with the principal's tenant, so both the
            // event and the check-in row use the caller's tenant whatever was passed in.
            personAnwesenheitModel.RefIdMandant = apModel.RefIdMandant;
            var ereignis = new EreignisModel
            {
                EreignisType = EreignisTypeEnum.Freigabe,
                EreignisDatetime = personAnwesenheitModel.EreignisDatetime.DateTime,
                RefIdPerson = personAnwesenheitModel.RefIdPerson,
                RefIdMandant = personAnwesenheitModel.RefIdMandant,
                RefIdAnwesenheitsbereich = personAnwesenheitModel.RefIdAnwesenheitsbereich,
                IsManual = personAnwesenheitModel.IsManual,
                Comment = personAnwesenheitModel.Comment
            };

            bool result = this._EreignisService.Add(ereignis, apModel);

            _Log.Debug($"{nameof(AddEreignisZutrittFreigeben)}: Inserted={result} RefIdAnwesenheitsbereich={personAnwesenheitModel.RefIdAnwesenheitsbereich} RefIdPerson={personAnwesenheitModel.RefIdPerson}");

            this.UpdateAnwesenheitCheckin(personAnwesenheitModel, apModel);

            return result;
        }

        /// <summary>
        /// If the target area counts as outside, sets the checkout time on the person's newest
        /// check-in in the tenant; otherwise inserts a new open check-in row. A repeated check-out
        /// overwrites CHECKOUT on that same newest row.
        /// </summary>
        private void UpdateAnwesenheitCheckin(PersonAnwesenheitModel personAnwesenheitModel, AuthPrincipalModel apModel)
        {
            if (personAnwesenheitModel == null)
                throw new ArgumentNullException(nameof(personAnwesenheitModel));

            if (apModel == null)
                throw new ArgumentNullException(nameof(apModel));

            // A null area id is passed on as the default Guid value.
            bool isAusserhalb = this._AnwesenheitsbereichService.IsAusserhalb(personAnwesenheitModel.RefIdAnwesenheitsbereich.GetValueOrDefault(), apModel);

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                TAB_PERSON_ANWESENHEITCHECKIN checkin;
                if (isAusserhalb)
                {
                    // Newest is decided by CHECKIN time, scoped to the tenant and the person.
                    checkin = dbContext.TAB_PERSON_ANWESENHEITCHECKIN
                        .Where(p => p.S_REFID_MANDANT == apModel.RefIdMandant
                            && p.REFID_PERSON == personAnwesenheitModel.RefIdPerson)
                        .OrderByDescending(p => p.CHECKIN)
                        .FirstOrDefault();

                    // A check-out with no earlier check-in is only logged at info level, and
                    // nothing is saved.
                    if (checkin == null)
                    {
                        _Log.Info($"Anwesenheit-CheckOut. RefIdPerson={personAnwesenheitModel.RefIdPerson}. CheckOut ohne vorheriges Checkin.");
                        return;
                    }

                    checkin.CHECKOUT = personAnwesenheitModel.EreignisDatetime.DateTime;

                    _Log.Debug($"{nameof(UpdateAnwesenheitCheckin)}: CheckOut: RefIdPerson={checkin.REFID_PERSON} {personAnwesenheitModel.EreignisDatetime.DateTime}");
                }
                else
                {
                    // CHECKOUT stays unset, which marks the row as open;
                    // MapPersonAnwesenheitsbereich shows NAME only while CHECKOUT is null, and
                    // NAME takes the event's comment.
                    checkin = new TAB_PERSON_ANWESENHEITCHECKIN
                    {
                        ID = Guid.NewGuid(),
                        REFID_PERSON = personAnwesenheitModel.RefIdPerson,
                        S_REFID_MANDANT = apModel.RefIdMandant,
                        CHECKIN = personAnwesenheitModel.EreignisDatetime.DateTime,
                        NAME = personAnwesenheitModel.Comment
                    };
                    dbContext.TAB_PERSON_ANWESENHEITCHECKIN.Add(checkin);
                    _Log.Debug($"{nameof(UpdateAnwesenheitCheckin)}: CheckIn: RefIdPerson={checkin.REFID_PERSON} Comment='{personAnwesenheitModel.Comment}' {personAnwesenheitModel.EreignisDatetime.DateTime}");
                }

                // Stamps change time and modifier on whichever row was added or modified, before
                // the single SaveChanges commit.
                dbContext.UpdateLastChangeAndModifier(checkin);
                dbContext.SaveChanges();
            }
        }

        /// <summary>
        /// The optional query lets Get narrow the lookup to one record, and the tenant filter is
        /// always added. AsEnumerable switches to memory: the area records are fetched, then a
        /// separate query per record picks that person's newest check-in. The returned IQueryable
        /// wraps that in-memory sequence, so nothing runs until it is enumerated, and the context
        /// must still be alive then.
        /// </summary>
        private IQueryable<TabPersonAnwesenheitsbereichQueryModel> GetPersonAnwesenheitCheckinQuery(ZKDBEntities dbContext, Guid refIdMandant, IQueryable<TAB_PERSON_ANWESENHEITSBEREICH> query = null)
        {
            if (query == null)
            {
                query = dbContext.TAB_PERSON_ANWESENHEITSBEREICH.AsQueryable();
            }

            query = query.Where(bereich => bereich.S_REFID_MANDANT == refIdMandant);

            IQueryable<TabPersonAnwesenheitsbereichQueryModel> personenAnwesenheitenQuery = query.AsEnumerable().Select(bereich => new TabPersonAnwesenheitsbereichQueryModel
            {
                PersonAnwesenheitsbereich = bereich,
                PersonAnwesenheitCheckin = dbContext.TAB_PERSON_ANWESENHEITCHECKIN.Where(t =>
                        t.REFID_PERSON == bereich.REFID_PERSON
                    ).OrderByDescending(t => t.CHECKIN)
                    .FirstOrDefault()
            }).AsQueryable();

            return personenAnwesenheitenQuery;
        }

        private PersonAnwesenheitModel MapPersonAnwesenheitsbereich(TabPersonAnwesenheitsbereichQueryModel personAnwesenheitEntity)
        {
            PersonAnwesenheitModel personAnwesenheitModel = _Mapper.Map<PersonAnwesenheitModel>(personAnwesenheitEntity.PersonAnwesenheitsbereich);
            // Name comes from the newest check-in only while it is open: NAME "Besuch" with
            // CHECKOUT null gives "Besuch"; after a checkout, or with no check-in at all, Name is
            // null.
            personAnwesenheitModel.Name = personAnwesenheitEntity.PersonAnwesenheitCheckin?.CHECKOUT == null ? personAnwesenheitEntity.PersonAnwesenheitCheckin?.NAME : null;
            return personAnwesenheitModel;
        }
    }
}
