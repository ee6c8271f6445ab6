/*
 * Declares the cross-locking-plan queries: the plan data for one administration area, and a
 * timeline of permission details for one person at an entrance or entrance group.
 */
using System;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using ZK.Service.BusinessLayer.Interfaces.Models;

namespace ZK.Service.BusinessLayer.Interfaces
{
    public interface IKreuzschliessplanService
    {
        /// <summary>
        /// isOhneVerwaltungsbereich defaults to false. The caller sets it to true to request the
        /// plan without an administration area.
        /// </summary>
        KreuzschliessplanDataModel GetData(Guid refIdVerwaltungsbereich, AuthPrincipalModel apModel, bool isOhneVerwaltungsbereich = false);

        /// <summary>
        /// isEinganggruppe tells whether refIdEntryEntity refers to an entrance group or to a
        /// single entrance.
        /// </summary>
        ZeitlinieModel[] GetBerechtigungDetails(Guid refIdEntryEntity, Guid refIdPerson, bool isEinganggruppe, AuthPrincipalModel apModel);
    }
}
