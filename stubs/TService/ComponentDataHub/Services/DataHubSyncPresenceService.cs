// Stands in for RENBETIX.TService.ComponentDataHub.Services.DataHubSyncPresenceService of the TService host (absent): the identity under which the host itself sends presence events.
namespace RENBETIX.TService.ComponentDataHub.Services
{
    public static class DataHubSyncPresenceService
    {
        public static string IdentityTokenFromTServicePrefix { get; set; } = "TService";
    }
}
