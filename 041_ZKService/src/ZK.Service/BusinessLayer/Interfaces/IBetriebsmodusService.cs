/*
 * Declares create, read, update and delete for operating modes, plus lists filtered by one
 * entrance or one entrance group.
 */
using System;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using ZK.Service.BusinessLayer.Interfaces.Models;

namespace ZK.Service.BusinessLayer.Interfaces
{
    public interface IBetriebsmodusService
    {
        BetriebsmodusModel Get(Guid betriebsmodusId, AuthPrincipalModel apModel);

        BetriebsmodusModel[] GetAll(AuthPrincipalModel apModel);

        /// <summary>
        /// Unlike every other member, this overload takes no AuthPrincipalModel. The mandant is
        /// passed in directly as refIdMandant.
        /// </summary>
        BetriebsmodusModel[] GetAll(Guid refIdMandant);

        BetriebsmodusModel Add(BetriebsmodusModel betriebsmodusModel, AuthPrincipalModel apModel);

        BetriebsmodusModel Edit(BetriebsmodusModel betriebsmodusModel, AuthPrincipalModel apModel);

        void Delete(Guid betriebsmodusId, AuthPrincipalModel apModel);

        BetriebsmodusModel[] GetAllForEingang(Guid refIdEingang, AuthPrincipalModel apModel);

        BetriebsmodusModel[] GetAllForEinganggruppe(Guid refIdEinganggruppe, AuthPrincipalModel apModel);
    }
}
