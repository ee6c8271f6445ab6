using RENBETIX.Extensions.ClientCore.Abstracts.Interfaces;

namespace DataHub.Client.Interfaces
{
    /// <summary>
    /// Builds the HttpClient (base address of the DataHub.Service, headers) of the DataHub.Service clients
    /// </summary>
    public interface IDataHubServiceHttpClientBuilder : IBaseHttpClientBuilder
    {
    }
}
