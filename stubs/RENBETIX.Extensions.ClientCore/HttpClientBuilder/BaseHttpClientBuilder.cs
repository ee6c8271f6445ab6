// Stand-in for RENBETIX.Extensions.ClientCore (package of the maker, not available): builder that sets the HttpClient from OnCustomizeFunc.
using System;
using System.Net.Http;
using RENBETIX.Extensions.ClientCore.Abstracts.Interfaces;
using RENBETIX.Extensions.ClientCore.Abstracts.Models;

namespace RENBETIX.Extensions.ClientCore.HttpClientBuilder
{
    public class BaseHttpClientBuilder : IBaseHttpClientBuilder
    {
        /// <summary>Returns the configuration (e.g. BaseAddress) for the HttpClient; may also set headers on the HttpClient</summary>
        public Func<IServiceProvider, HttpClient, HttpClientConfigurationModel, HttpClientConfigurationModel> OnCustomizeFunc { get; set; }

        public virtual void Customize(IServiceProvider serviceProvider, HttpClient httpClient)
        {
            if (httpClient == null) throw new ArgumentNullException(nameof(httpClient));

            var configuration = new HttpClientConfigurationModel { BaseAddress = httpClient.BaseAddress?.ToString() };
            if (OnCustomizeFunc != null) configuration = OnCustomizeFunc(serviceProvider, httpClient, configuration);

            if (!string.IsNullOrWhiteSpace(configuration?.BaseAddress)) httpClient.BaseAddress = new Uri(configuration.BaseAddress);
        }
    }
}
