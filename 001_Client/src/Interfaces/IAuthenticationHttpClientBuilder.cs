using RENBETIX.Extensions.ClientCore.Abstracts.Interfaces;

namespace Authentication.Client.Interfaces;

/// <summary>
/// Builds the HttpClient (base address of the Authentication service, headers) of the authentication clients
/// </summary>
public interface IAuthenticationHttpClientBuilder : IBaseHttpClientBuilder
{
}
