/*
 * Wraps an EreignisIntervallApiClient for interval exports, default and customer-specific interval
 * records, and error texts. The two export methods validate the employee identifier and copy their
 * results into arrays. Add and Edit reject a null model. The other methods forward their arguments
 * without checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    public class EreignisIntervallClient
    {
        private readonly EreignisIntervallApiClient _Client;

        public EreignisIntervallClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
            {
                throw new ArgumentNullException(nameof(connectionZWService));
            }

            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException(nameof(authenticationToken));
            }

            _Client = new EreignisIntervallApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        /// <summary>
        /// Guid.Empty is rejected; von and bis are forwarded without an order check, and the result
        /// is copied into an array.
        /// </summary>
        public EreignisintervallModel[] GetAllEreignisIntervalleFuerExport(Guid mitarbeiterId, DateTime von, DateTime bis)
        {
            if (mitarbeiterId == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(mitarbeiterId));
            }
            return _Client.GetAllEreignisIntervalleFuerExport(mitarbeiterId, von, bis).ToArray();
        }

        /// <summary>
        /// Same export, but the employee is identified by a string token. A null, empty or
        /// whitespace token throws before the request.
        /// </summary>
        public EreignisintervallModel[] GetAllEreignisIntervalleFuerExportV2(string personToken, DateTime von, DateTime bis)
        {
            if (string.IsNullOrWhiteSpace(personToken))
            {
                throw new ArgumentNullException(nameof(personToken));
            }
            return _Client.GetAllEreignisIntervalleFuerExportV2(personToken, von, bis).ToArray();
        }

        /// <summary>
        /// GetDefault returns DefaultEreignisintervallModel, while GetCustom returns
        /// MandantEreignisintervallModel; both forward the id unchecked.
        /// </summary>
        public DefaultEreignisintervallModel GetDefault(Guid id)
        {
            return _Client.GetDefault(id);
        }

        public MandantEreignisintervallModel GetCustom(Guid id)
        {
            return _Client.GetCustom(id);
        }

        /// <summary>
        /// The result is copied into a List typed as DefaultEreignisintervallModel, while Add and
        /// Edit take MandantEreignisintervallModel.
        /// </summary>
        public List<DefaultEreignisintervallModel> GetAll()
        {
            return _Client.GetAll().ToList();
        }

        public void Add(MandantEreignisintervallModel model)
        {
            if (model == null)
            {
                throw new ArgumentNullException(nameof(model));
            }
            _Client.Add(model);
        }

        public void Edit(MandantEreignisintervallModel model)
        {
            if (model == null)
            {
                throw new ArgumentNullException(nameof(model));
            }
            _Client.Edit(model);
        }

        /// <summary>
        /// Delete forwards the id without a Guid.Empty check.
        /// </summary>
        public void Delete(Guid id)
        {
            _Client.Delete(id);
        }

        /// <summary>
        /// The dictionary the inner client returns is passed through as it is, keyed by the
        /// error-type enum.
        /// </summary>
        public IDictionary<EreignisIntervallFehlerTypeEnum, string> GetFehlerTexte()
        {
            return _Client.GetFehlerTexte();
        }
    }
}
