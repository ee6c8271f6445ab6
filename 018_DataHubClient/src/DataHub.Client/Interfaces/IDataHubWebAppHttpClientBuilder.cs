using RENBETIX.Extensions.ClientCore.Abstracts.Interfaces;

namespace DataHub.Client.Interfaces
{
    /// <summary>
    /// Builds the HttpClient (base address of the DataHub.WebApp, headers) of the DataHub.WebApp clients
    /// </summary>
    public interface IDataHubWebAppHttpClientBuilder : IBaseHttpClientBuilder
    {
    }
}
