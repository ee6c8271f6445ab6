/*
 * Holds a token, a Guid identifier and an optional flag for a single-event lookup.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Numerics;
using Microsoft.AspNetCore.Http;

namespace DataHub.Service.Models
{
    public class DataHubRequestGetEventById
    {
        public string AuthToken { get; set; }

        /// <summary>
        /// A Guid is never null; when not set it reads Guid.Empty.
        /// </summary>
        public Guid Id { get; set; }

        public bool? IsAuthTokenJWT { get; set; }
    }
}
