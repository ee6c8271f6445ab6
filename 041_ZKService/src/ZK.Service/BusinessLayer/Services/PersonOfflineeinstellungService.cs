/*
 * Validates and stores a person's offline settings inside a context owned by the caller, which
 * also has to call SaveChanges. AddForPerson and EditForPerson both go through
 * AddOrEditForPersonInternal. It writes the person and mandant ids onto the model, clears fields
 * their type makes irrelevant, checks the duration and the chosen Zeitzone, and returns the
 * existing row for that person and mandant. Add requires that no such row exists and edit requires
 * that one does; the Zeitlinien for the zone check come from IZeitlinieService.
 */
using AutoMapper;
using AutoMapper.QueryableExtensions;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using log4net;
using System;
using System.Data.Entity.Core.Objects;
using System.Linq;
using ZK.Service.BusinessLayer.Interfaces;
using ZK.Service.BusinessLayer.Interfaces.Enums;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;

namespace ZK.Service.BusinessLayer.Services
{
    public class PersonOfflineeinstellungService : IPersonOfflineeinstellungService
    {
        private static readonly ILog _Log = LogManager.GetLogger(typeof(PersonService));

        private readonly IMapper _Mapper;
        private readonly IZeitlinieService _ZeitlinieService;

        public PersonOfflineeinstellungService(IMapper mapper, IZeitlinieService zeitlinieService)
        {
            _Mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            _ZeitlinieService = zeitlinieService ?? throw new ArgumentNullException(nameof(zeitlinieService));
        }

        /// <summary>
        /// When no settings are given, defaults with both types set to AnlagenEinstellungen are
        /// created, so every added person gets a row; a fresh Id is assigned even to supplied
        /// settings.
        /// </summary>
        public void AddForPerson(PersonZKModel personZKModel, AuthPrincipalModel apModel, ZKDBEntities dbContext)
        {
            if (personZKModel == null)
            {
                throw new ArgumentNullException(nameof(personZKModel));
            }
            if (apModel == null)
            {
                string text = "User nicht Authentifiziert";
                _Log.Error(text);
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }
            if (dbContext == null)
            {
                throw new ArgumentNullException(nameof(dbContext));
            }

            if (personZKModel.Offlineeinstellung == null)
            {
                personZKModel.Offlineeinstellung = new PersonOfflineeinstellungModel
                {
                    BerechtigungsgueltigkeitTyp = PersonBerechtigungsgueltigkeitDauerTypEnum.AnlagenEinstellungen,
                    ZeitzoneTyp = PersonZeitzoneTypEnum.AnlagenEinstellungen,
                };
            }
            personZKModel.Offlineeinstellung.Id = Guid.NewGuid();
            // Normalization and validation run before the existence check, so invalid settings
            // throw even when a row already exists.
            var tabPersonOfflineeinstellung = AddOrEditForPersonInternal(personZKModel, apModel, dbContext);

            if (tabPersonOfflineeinstellung != null)
            {
                _Log.Error($"PersonOfflineEinstellung für PersonId {personZKModel.Id} existiert bereits in Mandant {apModel.RefIdMandant}.");
                throw new Exception(ServiceText._ErrorMsg_PersonOfflineEinstellung_ExistiertBereits);
            }

            tabPersonOfflineeinstellung = _Mapper.Map<TAB_PERSON_OFFLINEEINSTELLUNG>(personZKModel.Offlineeinstellung);
            // The entity is only added and stamped; nothing is saved here.
            dbContext.TAB_PERSON_OFFLINEEINSTELLUNG.Add(tabPersonOfflineeinstellung);

            dbContext.UpdateLastChangeAndModifier(tabPersonOfflineeinstellung);
        }

        public void EditForPerson(PersonZKModel personZKModel, AuthPrincipalModel apModel, ZKDBEntities dbContext)
        {
            if (personZKModel == null)
            {
                throw new ArgumentNullException(nameof(personZKModel));
            }
            if (apModel == null)
            {
                string text = "User nicht Authentifiziert";
                _Log.Error(text);
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }
            if (dbContext == null)
            {
                throw new ArgumentNullException(nameof(dbContext));
            }

            // Unlike AddForPerson, no defaults are created: missing settings make the internal
            // call throw ArgumentNullException.
            var tabPersonOfflineeinstellung = AddOrEditForPersonInternal(personZKModel, apModel, dbContext);
            if (tabPersonOfflineeinstellung == null)
            {
                _Log.Error($"PersonOfflineEinstellung für PersonId {personZKModel.Id} nicht gefunden in Mandant {apModel.RefIdMandant}.");
                throw new Exception(ServiceText._ErrorMsg_PersonOfflineEinstellung_NichtGefunden);
            }

            // Maps onto the tracked entity, so the caller's SaveChanges writes the update.
            _Mapper.Map(personZKModel.Offlineeinstellung, tabPersonOfflineeinstellung);

            dbContext.UpdateLastChangeAndModifier(tabPersonOfflineeinstellung);
        }

        private TAB_PERSON_OFFLINEEINSTELLUNG AddOrEditForPersonInternal(PersonZKModel personZKModel, AuthPrincipalModel apModel, ZKDBEntities dbContext)
        {
            if (personZKModel.Offlineeinstellung == null)
            {
                throw new ArgumentNullException(nameof(personZKModel.Offlineeinstellung));
            }

            // The model is changed in place, so the caller's object carries these ids and cleared
            // fields afterwards.
            personZKModel.Offlineeinstellung.RefIdPerson = personZKModel.Id;
            personZKModel.Offlineeinstellung.RefIdMandant = apModel.RefIdMandant;

            // For these two types, any duration sent is discarded rather than validated; for
            // example, AlwaysValid with minus one hour passes.
            if (personZKModel.Offlineeinstellung.BerechtigungsgueltigkeitTyp == PersonBerechtigungsgueltigkeitDauerTypEnum.AnlagenEinstellungen)
            {
                personZKModel.Offlineeinstellung.BerechtigungsgueltigkeitDauer = null;
            }
            else if (personZKModel.Offlineeinstellung.BerechtigungsgueltigkeitTyp == PersonBerechtigungsgueltigkeitDauerTypEnum.AlwaysValid)
            {
                personZKModel.Offlineeinstellung.BerechtigungsgueltigkeitDauer = null;
            }

            // With the zone cleared, the Zeitlinie check returns early and no Zeitlinien are
            // loaded.
            if (personZKModel.Offlineeinstellung.ZeitzoneTyp == PersonZeitzoneTypEnum.AnlagenEinstellungen)
            {
                personZKModel.Offlineeinstellung.RefIdZeitzone = null;
            }

            ValidateOfflineEinstellungen(personZKModel.Offlineeinstellung);
            CheckDORDALIXZeitlinienOfZeitzone(personZKModel.Offlineeinstellung);

            // FirstOrDefault takes the first match if several rows exist for the person and
            // mandant.
            var tabPersonOfflineeinstellung = dbContext.TAB_PERSON_OFFLINEEINSTELLUNG
                .Where(ds => ds.REFID_PERSON == personZKModel.Id && ds.S_REFID_MANDANT == apModel.RefIdMandant)
                .FirstOrDefault();

            return tabPersonOfflineeinstellung;
        }

        /// <summary>
        /// Returns true or throws. The three duration types need a duration of zero or more
        /// seconds: 0 passes, while null or minus five minutes throws. Other types pass unchecked.
        /// </summary>
        private bool ValidateOfflineEinstellungen(PersonOfflineeinstellungModel offlineeinstellungModel)
        {
            if (offlineeinstellungModel == null)
            {
                return true;
            }

            switch (offlineeinstellungModel.BerechtigungsgueltigkeitTyp)
            {
                case PersonBerechtigungsgueltigkeitDauerTypEnum.Dauer:
                case PersonBerechtigungsgueltigkeitDauerTypEnum.ZusaetzlicheDauer:
                case PersonBerechtigungsgueltigkeitDauerTypEnum.Individuell:
                    if (offlineeinstellungModel.BerechtigungsgueltigkeitDauer == null || offlineeinstellungModel.BerechtigungsgueltigkeitDauer?.TotalSeconds < 0)
                    {
                        throw new Exception(ServiceText._ErrorMsg_Person_OfflineEinstellungen_Gueltigkeitsdauer_ValueMissingOrInvalid);
                    }
                    break;
            }

            return true;
        }

        /// <summary>
        /// A zone is accepted only with at most two Zeitlinien, each with Sondertage Werktag or
        /// Feiertag. For example, three lines throw on the count alone, before their types are
        /// looked at. A null model or zone returns without calling the service.
        /// </summary>
        private void CheckDORDALIXZeitlinienOfZeitzone(PersonOfflineeinstellungModel offlineeinstellungModel)
        {
            if (offlineeinstellungModel?.RefIdZeitzone == null)
            {
                return;
            }

            var zeitlinienModels = _ZeitlinieService.GetAllForZeitzone(offlineeinstellungModel.RefIdZeitzone.Value);
            if (zeitlinienModels.Length > 2)
            {
                string text = $"Zeitzone [RefId: {offlineeinstellungModel.RefIdZeitzone}] can´t be added to Person, because of more than 2 Zeitlinien (Num of Zeitlinien = {zeitlinienModels.Length}).";
                _Log.Warn(text);
                throw new Exception(ServiceText._ErrorMsg_Person_Zeitzone_MoreThanTwoZeitlinienNotAllowed);
            }

            foreach (var zeitlinieModel in zeitlinienModels)
            {
                if (zeitlinieModel.Sondertage != SondertagTypeEnum.Werktag && zeitlinieModel.Sondertage != SondertagTypeEnum.Feiertag)
                {
                    _Log.Warn($"Zeitzone [RefId: {offlineeinstellungModel.RefIdZeitzone}] can´t be added because of Zeitlinie [RefId: {zeitlinieModel.Id}], there is just SondertagesType 1 supported");
                    throw new Exception(ServiceText.ErrorMsg_Person_Zeitzone_JustSondertagType1_IsAllowed);
                }
            }
        }
    }
}
