/*
 * Declares links between entrances and entrance groups: listing the links of one group, assigning
 * a batch of links, and removing links by the ids of the links themselves, not by entrance ids.
 */
using System;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using ZK.Service.BusinessLayer.Interfaces.Models;

namespace ZK.Service.BusinessLayer.Interfaces
{
    public interface IEingangEinganggruppeService
    {
        EingangEinganggruppeModel[] GetAllForEinganggruppe(Guid einganggruppeId, AuthPrincipalModel apModel);

        void AssignEingaenge(EingangEinganggruppeModel[] eingangEinganggruppeModels, AuthPrincipalModel apModel);

        void RemoveEingaenge(Guid[] eingangEinganggruppeIds, AuthPrincipalModel apModel);
    }
}
