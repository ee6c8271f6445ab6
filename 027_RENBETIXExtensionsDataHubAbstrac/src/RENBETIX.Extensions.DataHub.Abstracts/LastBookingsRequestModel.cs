// ReSharper disable once CheckNamespace
namespace RENBETIX.Extensions.DataHub.Abstracts {
    using System;

    public class LastBookingsRequestModel {

        public string MandantToken { get; set; }
        /// <summary>
        /// Defaults to TimeSpan.Zero when unset; nothing here rejects zero or negative spans.
        /// </summary>
        public TimeSpan SearchLastBooking { get; set; }
        public string[] PersonToken { get; set; }
    }
}
