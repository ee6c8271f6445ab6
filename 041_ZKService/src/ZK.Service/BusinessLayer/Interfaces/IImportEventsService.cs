/*
 * Declares a parameterless Start and Stop pair for the event-import process.
 */
namespace ZK.Service.BusinessLayer.Interfaces
{
    public interface IImportEventsService
    {
        void Start();
        void Stop();
    }
}
