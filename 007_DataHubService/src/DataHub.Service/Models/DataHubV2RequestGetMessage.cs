/*
 * Holds a Guid id and a MandantToken for fetching one message.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Numerics;
using Microsoft.AspNetCore.Http;

namespace DataHub.Service.Models
{
    public class DataHubV2RequestGetMessage
    {
        /// <summary>
        /// Reads Guid.Empty when not supplied.
        /// </summary>
        public Guid Id { get; set; }
        public string MandantToken { get; set; }
    }
}
