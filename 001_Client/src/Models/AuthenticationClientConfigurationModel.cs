using System;

namespace Authentication.Client.Models;

/// <summary>
/// AuthenticationServiceUrl must be set; null throws when a client is customized.
/// </summary>
public class AuthenticationClientConfigurationModel
{
    /// <summary>Url of the Authentication service</summary>
    public Uri AuthenticationServiceUrl { get; set; }
}
