/*
 * Contract for ZeitlinieModel entries within a Zeitzone. It reads, adds, edits and deletes single
 * entries and deletes all entries for one Zeitzone. Two helpers add fixed Immer and Nie entries.
 */
using System;
using ZK.Service.BusinessLayer.Interfaces.Models;
using RENBETIX.Extensions.Authentication.Abstracts.Models;

namespace ZK.Service.BusinessLayer.Interfaces
{
    public interface IZeitlinieService
    {
        ZeitlinieModel Get(Guid zeitlinieId, AuthPrincipalModel apModel);
        /// <summary>
        /// GetAll and GetAllForZeitzone take no AuthPrincipalModel; GetAll is keyed by a mandant
        /// Guid.
        /// </summary>
        ZeitlinieModel[] GetAll(Guid refIdMandant);
        ZeitlinieModel[] GetAllForZeitzone(Guid zeitzoneId);
        ZeitlinieModel Add(ZeitlinieModel model, AuthPrincipalModel apModel);
        /// <summary>
        /// Both helpers take mandant and Zeitzone Guids directly and return nothing.
        /// </summary>
        void AddImmerZeitLinie(Guid refIdMandant, Guid refIdZeitzone);
        void AddNieZeitLinie(Guid refIdMandant, Guid refIdZeitzone);
        ZeitlinieModel Edit(ZeitlinieModel model, AuthPrincipalModel apModel);
        void Delete(Guid zeitlinieId, AuthPrincipalModel apModel);
        void DeleteAllForZeitzone(Guid zeitzoneId, AuthPrincipalModel apModel);
    }
}
