/*
 * Sends ReportRequest calls through the generated ReportRequestApiClient. Add posts a model and
 * returns the Guid the service gives back. Delete takes a Guid and removes by it. Both methods
 * check their argument first.
 */
using System;
using System.Net.Http;
using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    public class ReportRequestClient
    {
        private readonly ReportRequestApiClient _Client;

        public ReportRequestClient(
            System.Uri connectionZWService,
            HttpClient httpClient,
            string authenticationToken,
            bool isJWT)
        {
            if (connectionZWService == null) throw new ArgumentNullException(nameof(connectionZWService));
            if (string.IsNullOrWhiteSpace(authenticationToken)) throw new ArgumentNullException(nameof(authenticationToken));

            _Client = new ReportRequestApiClient(httpClient) { BaseUrl = connectionZWService.ToString(), AuthenticationToken = authenticationToken, IsJwt = isJWT };
        }

        public Guid Add(ReportRequestModel reportRequestModel)
        {
            if (reportRequestModel == null) throw new ArgumentNullException(" reportRequestModel");

            // Returns the Guid produced by the inner call. It has the same type that Delete
            // expects.
            return _Client.Add(reportRequestModel);
        }

        public void Delete(Guid reportRequestId)
        {
            // Guid.Empty is refused locally, so no request is sent for it.
            if (reportRequestId == Guid.Empty) throw new ArgumentNullException(nameof(reportRequestId));

            _Client.Delete(reportRequestId);
        }
    }
}
