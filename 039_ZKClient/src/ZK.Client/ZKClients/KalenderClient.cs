/*
 * Manages calendars (KalenderModel) and their days (KalendertagModel) through a single
 * KalenderApiClient. Whole calendars can be added, edited, read, listed, deleted or copied. Days
 * can be read, listed for a calendar or a year, added, edited and deleted, and holidays can be
 * generated for a year. Only GetKalenderTag checks its argument locally; every other method
 * forwards its arguments unchanged, so validation for those is left to the service. Construction
 * uses either a customized, dependency-injected HttpClient or an explicit address and token.
 */
using System;
using System.Linq;
using System.Net.Http;
using RENBETIX.Extensions.ClientCore.Extensions;
using Microsoft.Extensions.DependencyInjection;
using ZK.Client.Interfaces;
using ZK.Service.NSwag;

namespace ZK.Client
{
    public class KalenderClient
    {
        private readonly KalenderApiClient _Client;

        /// <summary>
        /// ActivatorUtilities selects this overload. The HttpClient is customized before its
        /// BaseAddress becomes the base URL, so customization can affect that address, and a
        /// BaseAddress must be present.
        /// </summary>
        [ActivatorUtilitiesConstructor]
        public KalenderClient(
            HttpClient httpClient,
            IServiceProvider serviceProvider)
        {
            if (httpClient == null) throw new ArgumentNullException(nameof(httpClient));
            if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

            serviceProvider.CustomizeHttpClient<KalenderClient, IZKClientCoreHttpClientBuilder>(httpClient);

            _Client = new KalenderApiClient(httpClient)
            {
                BaseUrl = httpClient.BaseAddress.ToString(),
            };
        }

        /// <summary>
        /// Throws for a null Uri or a null, empty or whitespace token, then configures the inner
        /// client from the arguments.
        /// </summary>
        [Obsolete("Use Constructor with Http Client instead")]
        public KalenderClient(Uri connectionZKService, HttpClient httpClient, string authenticationToken,
            bool isJWT)
        {
            if (connectionZKService == null) throw new ArgumentNullException("connectionZKService");
            if (string.IsNullOrWhiteSpace(authenticationToken)) throw new ArgumentNullException("authenticationToken");

            _Client = new KalenderApiClient(httpClient)
            {
                BaseUrl = connectionZKService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        /// <summary>
        /// The only local check in this class: Guid.Empty throws ArgumentNullException named
        /// kalenderTagId before any request.
        /// </summary>
        public KalendertagModel GetKalenderTag(Guid kalenderTagId)
        {
            if (Guid.Empty == kalenderTagId) throw new ArgumentNullException("kalenderTagId");

            return _Client.GetKalenderTag(kalenderTagId);
        }

        /// <summary>
        /// The calendar id is forwarded without an empty check. Each call copies the result into a
        /// new array.
        /// </summary>
        public KalendertagModel[] GetAllKalenderTage(Guid refIdKalender)
        {
            return _Client.GetAllKalenderTage(refIdKalender).ToArray();
        }
        /// <summary>
        /// Year and calendar id are passed unchanged. For example, year 2030 is sent as the integer
        /// 2030, and the result is copied into a fresh array.
        /// </summary>
        public KalendertagModel[] GetAllKalenderTageForYear(Guid refIdKalender, int year)
        {
            return _Client.GetAllKalenderTageForYear(refIdKalender, year).ToArray();
        }

        /// <summary>
        /// The model is forwarded without a null check, and the service's returned day is handed
        /// back.
        /// </summary>
        public KalendertagModel AddKalenderTag(KalendertagModel kalenderTagModel)
        {
            return _Client.AddKalenderTag(kalenderTagModel);
        }

        public KalendertagModel EditKalenderTag(KalendertagModel kalenderTagModel)
        {
            return _Client.EditKalenderTag(kalenderTagModel);
        }

        public void DeleteKalenderTag(Guid kalendertagId)
        {
            _Client.DeleteKalenderTag(kalendertagId);
        }

        /// <summary>
        /// Passes the calendar id and year straight through. Nothing is returned, so any outcome is
        /// visible only through the day queries.
        /// </summary>
        public void GenerateHolidays(Guid refIdKalender, int year)
        {
            _Client.GenerateHolidays(refIdKalender, year);
        }

        /// <summary>
        /// No local null check. The returned calendar is the service's model, not the argument.
        /// </summary>
        public KalenderModel Add(KalenderModel kalenderModel)
        {
            return _Client.Add(kalenderModel);
        }

        public KalenderModel Edit(KalenderModel kalenderModel)
        {
            return _Client.Edit(kalenderModel);
        }

        /// <summary>
        /// The id is forwarded as is, including Guid.Empty.
        /// </summary>
        public void Delete(Guid kalenderId)
        {
            _Client.Delete(kalenderId);
        }

        public KalenderModel Get(Guid kalenderId)
        {
            return _Client.Get(kalenderId);

        }

        /// <summary>
        /// Copies the inner client's calendar list into a new array on every call.
        /// </summary>
        public KalenderModel[] GetAll()
        {
            return _Client.GetAll().ToArray();

        }

        /// <summary>
        /// Forwards the id and returns the service's boolean unchanged.
        /// </summary>
        public bool CopyKalender(Guid kalenderId)
        {
            return _Client.CopyKalender(kalenderId);
        }
    }
}
