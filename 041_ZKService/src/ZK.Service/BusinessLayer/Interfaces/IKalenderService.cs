/*
 * Declares calendar management. It covers create, read, update, delete and copy for calendars, the
 * same operations for single calendar days, listing of days overall or for one year, and
 * generation of holidays for a year.
 */
using System;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using ZK.Service.BusinessLayer.Interfaces.Models;

namespace ZK.Service.BusinessLayer.Interfaces
{
    public interface IKalenderService
    {
        KalendertagModel[] GetAllKalenderTageForYear(Guid refIdKalender, int year, AuthPrincipalModel apModel);

        KalendertagModel[] GetAllKalenderTage(Guid refIdKalender, AuthPrincipalModel apModel);

        /// <summary>
        /// This overload takes no principal and selects the calendar by refIdKalender alone.
        /// </summary>
        KalendertagModel[] GetAllKalenderTage(Guid refIdKalender);

        KalendertagModel GetKalenderTag(Guid kalenderTagId, AuthPrincipalModel apModel);

        KalendertagModel AddKalenderTag(KalendertagModel kalenderTagModel, AuthPrincipalModel apModel);

        KalendertagModel EditKalenderTag(KalendertagModel kalenderTagModel, AuthPrincipalModel apModel);

        void DeleteKalenderTag(Guid kalenderTagId, AuthPrincipalModel apModel);

        /// <summary>
        /// Generates the holiday days for the given calendar and year and returns nothing, so
        /// callers read the result back with the day queries.
        /// </summary>
        void GenerateHolidays(Guid refIdKalender, int year, AuthPrincipalModel apModel);

        KalenderModel Add(KalenderModel kalenderModel, AuthPrincipalModel apModel);

        KalenderModel Edit(KalenderModel kalenderModel, AuthPrincipalModel apModel);

        void Delete(Guid kalenderId, AuthPrincipalModel apModel);

        KalenderModel Get(Guid kalenderId, AuthPrincipalModel apModel);

        /// <summary>
        /// Looks up a mandant's standard calendar by mandant id, with no principal.
        /// </summary>
        KalenderModel GetStandard(Guid refIdMandant);

        KalenderModel[] GetAll(AuthPrincipalModel apModel);

        /// <summary>
        /// Copies the calendar with the given id and reports success as a bool instead of returning
        /// the copy.
        /// </summary>
        bool CopyKalender(Guid kalenderId, AuthPrincipalModel apModel);
    }
}
