/*
 * Holds an application name and key; both start null despite their non-nullable types.
 */
namespace RENBETIX.Extensions.Authentication.Abstracts.Models
{
    public class ApplicationAuthenticationCacheHandlerConfigurationModel
    {
        public string AppName { get; set; } = default!;
        public string AppKey { get; set; } = default!;
    }
}
