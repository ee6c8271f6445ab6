/*
 * Supplies the base client service with one data hub endpoint read from configuration.
 * GetDataHubServices uses the token only for a null check and returns a one-element array pointing
 * at DataHubServiceUrl. A blank setting is logged and then thrown as an error instead of yielding
 * an empty list.
 */
using AutoMapper;
using DataHub.WebApp.Models;
using DataHub.WebApp.Settings;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System;
using System.Collections.Generic;
using System.Net.Http;
using Microsoft.AspNetCore.Http;

namespace DataHub.WebApp.BusinessLayer.Services
{
    public class DataHubAuthTokenClientService : DataHubClientService
    {
        private readonly IOptions<DataHubSettings> _DataHubSettings;

        public DataHubAuthTokenClientService(ILogger<DataHubAuthTokenClientService> logger, IHttpClientFactory httpClientFactory, IHttpContextAccessor httpContextAccessor, IMapper mapper, IOptions<DataHubSettings> dataHubSettings) : base(logger, httpClientFactory, httpContextAccessor, mapper)
        {
            // The settings wrapper is stored rather than its value, so DataHubServiceUrl is read
            // on each call.
            _DataHubSettings = dataHubSettings ?? throw new ArgumentNullException(nameof(dataHubSettings));
        }

        protected override DataHubServiceModel[] GetDataHubServices(string mandantToken)
        {
            if (mandantToken == null)
            {
                throw new ArgumentNullException(nameof(mandantToken));
            }

            List<DataHubServiceModel> dataHubUrlAzureCosmosDB = new List<DataHubServiceModel>();

            var dataHubUrl = _DataHubSettings.Value.DataHubServiceUrl;

            // Whitespace-only URLs count as missing, the same as null or empty ones.
            if (string.IsNullOrWhiteSpace(dataHubUrl))
            {
                _Logger.LogError("No local dataHubUrls found in config.");
                // The parameter name in the exception does not match any argument; it only labels
                // the missing setting.
                throw new ArgumentNullException("directDataHubUrl");
            }

            // The display name is fixed, so every call returns exactly one entry with the same
            // name.
            dataHubUrlAzureCosmosDB.Add(new DataHubServiceModel()
            {
                Name = "Lokaler DataHub",
                ConnectionUrl = dataHubUrl
            });

            return dataHubUrlAzureCosmosDB.ToArray();
        }
    }
}
