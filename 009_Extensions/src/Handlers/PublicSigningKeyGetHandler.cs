/*
 * Supplies the public signing key string, fetching it once from an AuthenticationClient resolved
 * in a fresh service scope and caching it on the instance. GetSigningKey logs and rethrows any
 * failure and leaves the cache empty, so a later call fetches again.
 */
using RENBETIX.Extensions.Authentication.Abstracts.Interfaces;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.DependencyInjection;
using System;

namespace RENBETIX.Extensions.Authentication.Handlers
{
  internal class PublicSigningKeyGetHandler : IPublicSigningKeyGetHandler
  {
    private readonly ILogger _Logger;
    private readonly IServiceProvider _serviceProvider;
    private string _PublicKeyXMLString;
    
    /// <summary>
    /// Static, so all instances share this lock even though each keeps its own cached key.
    /// </summary>
    private static readonly object _LockInit = new object();

    public PublicSigningKeyGetHandler(ILogger logger, IServiceProvider serviceProvider)
    {
      _Logger = logger ?? throw new ArgumentNullException(nameof(logger));
      _serviceProvider = serviceProvider ?? throw new ArgumentNullException(nameof(serviceProvider));
    }

    public string GetSigningKey()
    {
      _Logger.LogTrace("Enter PublicSigningKeyGetHandler.GetSigningKey ...");
      try
      {
        return GetSigningKeyInternal();
      }
      catch (Exception ex)
      {
        var errorMsg = $"Error while executing.";
        _Logger.LogError(ex, errorMsg);
        throw;
      }
      finally
      {
        _Logger.LogTrace("Leave PublicSigningKeyGetHandler.GetSigningKey");
      }
    }

    private string GetSigningKeyInternal()
    {
      InitIfRequired();
      return _PublicKeyXMLString;
    }

    private void InitIfRequired()
    {
      lock (_LockInit)
      {
        // Only null counts as missing, so a null result from the client is fetched again on the
        // next call, while an empty string is cached.
        if (_PublicKeyXMLString == null)
        {
          _PublicKeyXMLString = GetValidationCertFromAuthenticationService();
        }
      }
    }

    private string GetValidationCertFromAuthenticationService()
    {
      // A new scope is created for each fetch and disposed once the key is read, so the resolved
      // client does not outlive the call.
      using (var scope = _serviceProvider.CreateScope())
      {
        var authenticationClient = scope.ServiceProvider.GetRequiredService<global::Authentication.Client.AuthenticationClient>();
        var publicKeyXmlString = authenticationClient.GetValidationCert();

        _Logger.LogDebug($"GetValidationCertFromAuthenticationService");
        return publicKeyXmlString;
      }
    }
  }
}
