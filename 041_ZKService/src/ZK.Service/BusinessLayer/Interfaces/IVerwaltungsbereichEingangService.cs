/*
 * Contract for the links between a Verwaltungsbereich and its Eingang entries. A single link is
 * assigned, edited, read or removed by its own Guid. Listing and bulk deletion go by the
 * Verwaltungsbereich Guid.
 */
using ZK.Service.BusinessLayer.Interfaces.Models;
using System;
using RENBETIX.Extensions.Authentication.Abstracts.Models;

namespace ZK.Service.BusinessLayer.Interfaces
{
    public interface IVerwaltungsbereichEingangService
    {
        VerwaltungsbereichEingangModel Get(Guid verwaltungsbereichEingangId, AuthPrincipalModel apModel);

        /// <summary>
        /// withDetailNames defaults to true when it is omitted.
        /// </summary>
        VerwaltungsbereichEingangModel[] GetAllForVerwaltungsbereich(Guid verwaltungsbereichId, AuthPrincipalModel apModel, bool withDetailNames = true);

        VerwaltungsbereichEingangModel Edit(VerwaltungsbereichEingangModel verwaltungsbereichEingangModel, AuthPrincipalModel apModel);

        void AssignEingang(VerwaltungsbereichEingangModel verwaltungsbereichEingangModel, AuthPrincipalModel apModel);

        /// <summary>
        /// Takes the link's own Guid, not the Verwaltungsbereich Guid.
        /// </summary>
        void RemoveEingang(Guid verwaltungsbereichEingangId, AuthPrincipalModel apModel);

        void DeleteAllForVerwaltungsbereich(Guid verwaltungsbereichId, AuthPrincipalModel apModel);

        /// <summary>
        /// Returns an int sort index scoped to one Verwaltungsbereich.
        /// </summary>
        int GetNextSortierIndexForVerwaltungsbereich(Guid verwaltungsbereichId, AuthPrincipalModel apModel);
    }
}
