using AutoMapper;
using RENBETIX.Extensions;
using RENBETIX.Extensions.Abstracts.Models;
using RENBETIX.Extensions.ZK.Abstracts;
using log4net;
using Polly;
using Polly.Registry;
using Polly.Retry;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity;
using System.Linq;
using ZK.Service.BusinessLayer.Interfaces;
using ZK.Service.BusinessLayer.Interfaces.Enums;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;
using static RENBETIX.Extensions.ZK.Abstracts.IZKAuditService;

namespace ZK.Service.BusinessLayer.Services
{


    /// <summary>
    /// Expands a person's assigned Zutrittsprofile into one flat entry per Eingang and Zeitzone.
    /// Einganggruppen are resolved into their member Eingaenge.
    /// </summary>
    public class ZutrittBerechtigungService : IZutrittBerechtigungService
    {
        #region member

        private IPersonService _PersonService;
        private IEingangService _EingangService;
        private IEinganggruppeService _EinganggruppeService;
        private IZeitzoneService _ZeitzoneService;
        private IPersonZutrittsprofilService _PersonZutrittsprofilService;
        private IZutrittsprofilEingangZeitzoneService _ZutrittsprofilEingangZeitzoneService;
        #endregion

        #region constructor

        public ZutrittBerechtigungService(IPersonService personService, IEingangService eingangService, IEinganggruppeService einganggruppeService,
            IZutrittsprofilEingangZeitzoneService zutrittsprofilEingangZeitzoneService, IZeitzoneService zeitzoneService,  IPersonZutrittsprofilService personZutrittsprofilService)
        {
            _PersonService = personService ?? throw new ArgumentNullException(nameof(personService));
            _EingangService = eingangService ?? throw new ArgumentNullException(nameof(eingangService));
            _EinganggruppeService = einganggruppeService ?? throw new ArgumentNullException(nameof(einganggruppeService));
            _ZeitzoneService = zeitzoneService ?? throw new ArgumentNullException(nameof(zeitzoneService));
            _ZutrittsprofilEingangZeitzoneService = zutrittsprofilEingangZeitzoneService ?? throw new ArgumentNullException(nameof(zutrittsprofilEingangZeitzoneService));
            _PersonZutrittsprofilService = personZutrittsprofilService ?? throw new ArgumentNullException(nameof(personZutrittsprofilService));
        }

        #endregion

        
        #region public methods
       
        public PersonZKZutrittberechtigungModel[] GetPersonZutrittBerechtigungForPerson(Guid personId, RENBETIX.Extensions.Authentication.Abstracts.Models.AuthPrincipalModel apModel)
        {
            // An empty id is reported as ArgumentNullException, the same convention the other
            // methods here use.
            if (Guid.Empty == personId)
            {
                throw new ArgumentNullException(nameof(personId));
            }

            // Every lookup below is scoped by apModel, so a missing principal aborts before any
            // query runs.
            if (apModel is null)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            var personModel = _PersonService.Get(personId, apModel);
            // An unknown person yields null, not an empty array, so callers must handle both.
            if (personModel == null)
            {
                return null;
            }

            var personZutrittsprofilModels = _PersonZutrittsprofilService.GetAllForPerson(personId, apModel);
            // Only null stops here. An empty array falls through and produces an empty result.
            if (personZutrittsprofilModels == null)
            {
                _Log.Error($"Kein Zutrittsprofil für Person {personId} gefunden");
                return null; 
            }

            return GetBerechtigungDetails(personModel, personZutrittsprofilModels, apModel).ToArray();

        }

        public PersonZKZutrittberechtigungModel[] GetPersonZutrittBerechtigungen(Guid personZutrittsprofilId, RENBETIX.Extensions.Authentication.Abstracts.Models.AuthPrincipalModel apModel)
        {
            if (Guid.Empty == personZutrittsprofilId)
            {
                throw new ArgumentNullException(nameof(personZutrittsprofilId));
            }

            if (apModel is null)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }
            var personZutrittsprofilModel = _PersonZutrittsprofilService.Get(personZutrittsprofilId, apModel);
            if (personZutrittsprofilModel == null)
            {
                return null;
            }

            var personModel = _PersonService.Get(personZutrittsprofilModel.RefIdPerson, apModel);
            if (personModel == null)
            {
                return null;
            }

            // Wraps the single assignment so it goes through the same expansion as all of a
            // person's assignments.
            return GetBerechtigungDetails(personModel, new PersonZKZutrittsprofilModel[] { personZutrittsprofilModel }, apModel).ToArray();
        }


        #endregion

        #region private methods
        /// <summary>
        /// Zeitzonen, Eingaenge and Einganggruppen are loaded once and matched in memory. The
        /// remaining queries grow with the number of profiles and group entries, not with the
        /// number of Eingaenge.
        /// </summary>
        private IEnumerable<PersonZKZutrittberechtigungModel> GetBerechtigungDetails(PersonZKModel personModel, PersonZKZutrittsprofilModel[] personZutrittsprofilModels, RENBETIX.Extensions.Authentication.Abstracts.Models.AuthPrincipalModel apModel)
        {
            var result = new List<PersonZKZutrittberechtigungModel>();

            var zeitzonen = _ZeitzoneService.GetAll(apModel);
            var eingaenge = _EingangService.GetAll(apModel);
            var einganggruppen = _EinganggruppeService.GetAll(apModel);

            foreach (var personZutrittsprofilModel in personZutrittsprofilModels)
            {
                var zutrittsprofilEingangZeitzones = _ZutrittsprofilEingangZeitzoneService.GetAllForZutrittsprofil(personZutrittsprofilModel.RefIdZutrittsprofil, apModel, false);
                foreach (var profilEingangZeitzoneModel in zutrittsprofilEingangZeitzones)
                {
                    // An entry may reference an Eingang, an Einganggruppe or both. The two checks
                    // are independent, so an entry with both yields the direct Eingang plus every
                    // group member.
                    if (profilEingangZeitzoneModel.RefIdEingang.HasValue)
                    {
                        // If no Zeitzone or Eingang matches the id, FirstOrDefault passes null and
                        // the entry is still added with that field empty.
                        var model = CreatePersonZKZutrittberechtigungModel(personModel, personZutrittsprofilModel,
                            zeitzonen.FirstOrDefault(z => z.Id == profilEingangZeitzoneModel.RefIdZeitzone),
                            eingaenge.FirstOrDefault(e => e.Id == profilEingangZeitzoneModel.RefIdEingang.Value)

                        );
                        result.Add(model);
                    }
                    if (profilEingangZeitzoneModel.RefIdEinganggruppe.HasValue)
                    {
                        // Group members are fetched per entry and duplicates are kept. A profile
                        // with Eingang A directly and a group holding A and B gives three entries,
                        // with A twice.
                        var eingaengeEinganggruppe = _EingangService.GetAllForEinganggruppe(profilEingangZeitzoneModel.RefIdEinganggruppe.Value, apModel);
                        foreach (var eingangEinganggruppeModel in eingaengeEinganggruppe)
                        {
                            var model = CreatePersonZKZutrittberechtigungModel(personModel, personZutrittsprofilModel,
                                zeitzonen.FirstOrDefault(z => z.Id == profilEingangZeitzoneModel.RefIdZeitzone),
                                eingangEinganggruppeModel,
                                einganggruppen.FirstOrDefault(e => e.Id == profilEingangZeitzoneModel.RefIdEinganggruppe.Value)
                            );
                            result.Add(model);
                        }

                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Validity dates and Mandant come from the person's profile assignment, not from the
        /// profile itself. einganggruppeModel stays null for directly assigned Eingaenge.
        /// </summary>
        private PersonZKZutrittberechtigungModel CreatePersonZKZutrittberechtigungModel(PersonZKModel personModel, PersonZKZutrittsprofilModel personZutrittprofilModel,
            ZeitzoneModel zeitzoneModel,
            EingangModel eingangModel, EinganggruppeModel einganggruppeModel = null)
        {
            var result = new PersonZKZutrittberechtigungModel()
            {
                Person = personModel,
                RefIdPersonZutrittsprofil = personZutrittprofilModel.Id,
                RefIdZutrittsprofil = personZutrittprofilModel.RefIdZutrittsprofil,
                RefNameZutrittsprofil = personZutrittprofilModel.RefNameZutrittsprofil,
                BerechtigungGueltigVon = personZutrittprofilModel.GueltigVon,
                BerechtigungGueltigBis = personZutrittprofilModel.GueltigBis,
                Zeitzone = zeitzoneModel,
                Eingang = eingangModel,
                Einganggruppe = einganggruppeModel,
                RefIdMandant = personZutrittprofilModel.RefIdMandant
            };
            return result;
        }

        #endregion

        static private ILog _Log = LogManager.GetLogger(typeof(ZutrittBerechtigungService));

    }
}
