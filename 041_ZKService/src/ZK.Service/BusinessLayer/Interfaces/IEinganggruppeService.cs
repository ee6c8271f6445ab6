/*
 * Declares create, read, update and delete for entrance groups, plus lists of the groups belonging
 * to one access profile or containing one entrance.
 */
using System;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using ZK.Service.BusinessLayer.Interfaces.Models;

namespace ZK.Service.BusinessLayer.Interfaces
{
    public interface IEinganggruppeService
    {
        EinganggruppeModel Get(Guid einganggruppeId, AuthPrincipalModel apModel);

        EinganggruppeModel[] GetAll(AuthPrincipalModel apModel);

        EinganggruppeModel Add(EinganggruppeModel einganggruppeModel, AuthPrincipalModel apModel);

        EinganggruppeModel Edit(EinganggruppeModel einganggruppeModel, AuthPrincipalModel apModel);

        void Delete(Guid einganggruppeId, AuthPrincipalModel apModel);

        EinganggruppeModel[] GetAllForZutrittsprofil(Guid refidZutrittsprofil, AuthPrincipalModel apModel);

        /// <summary>
        /// Unlike every other member, this call takes no principal.
        /// </summary>
        EinganggruppeModel[] GetAllForEingang(Guid refIdEingang);
    }
}
