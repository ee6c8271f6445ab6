/*
 * Holds only a Guid id; it reads Guid.Empty when not set.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Numerics;
using Microsoft.AspNetCore.Http;

namespace DataHub.Service.Models
{
    public class DataHubV2RequestGetEventById
    {
        public Guid Id { get; set; }
    }
}
