using System;
using System.Threading;
using System.Threading.Tasks;
using IdentityManagement.Service.NSwag;

namespace RENBETIX.Extensions.Abstracts.Interfaces
{
    public interface IImportEventsService
    {
        Task RunImportEvents(CancellationToken ct,
            Func<IdmServiceModel[]> getDataHubServices,
            Action<IdmServiceModel, int?> importEvents,
            string eventType);
    }
}
