/*
 * Exception that pairs a message with an HTTP status code; no inner exception reaches the base
 * class.
 */
namespace RENBETIX.Extensions.DataHub.Abstracts {
    using System;
    using System.Net;

    public class DataHubApiException : Exception {

        public HttpStatusCode StatusCode { get; set; }

        public DataHubApiException(string message, HttpStatusCode statusCode) : base(message) {
            this.StatusCode = statusCode;
        }

    }
}
