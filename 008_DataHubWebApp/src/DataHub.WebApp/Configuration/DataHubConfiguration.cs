/*
 * Plain settings holder for a configuration kind, a set of URLs, a MandantToken and a Secret, with
 * no logic attached.
 */
using DataHub.WebApp.BusinessLayer.Enums;

namespace DataHub.WebApp.Configuration;

public class DataHubConfiguration
{
    public DataHubConfigurationEnum Type { get; set; }
    public string[] Urls { get; set; }
    public string MandantToken { get; set; }
    public string Secret { get; set; }
}
