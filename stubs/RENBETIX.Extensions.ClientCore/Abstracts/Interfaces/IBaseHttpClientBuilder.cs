// Stand-in for RENBETIX.Extensions.ClientCore (package of the maker, not available): base of the clients' HttpClient builders.
using System;
using System.Net.Http;

namespace RENBETIX.Extensions.ClientCore.Abstracts.Interfaces
{
    public interface IBaseHttpClientBuilder
    {
        /// <summary>Sets base address, headers etc. of the HttpClient of a client</summary>
        void Customize(IServiceProvider serviceProvider, HttpClient httpClient);
    }
}
