using System.Net.Http;
using Authentication.Client.Models;
using Authentication.Service.NSwag;
using RENBETIX.Extensions.ClientCore.Extensions;
using Microsoft.Extensions.DependencyInjection;

namespace Authentication.Client;

public enum AuthenticationType
{
    /// <summary>
    /// Starting at -1 shifts the rest: Application is 0, Windows 1, MAT 2, OAuth 3.
    /// </summary>
    Unknown = -1,
    Application, // ak Passwordauth, app -> pw
    Windows, // user -> windows -> WindowsAuthtentication
    MAT, // user -> id-token -> token 
    OAuth // Backend-Client mit ClientSecret
}
