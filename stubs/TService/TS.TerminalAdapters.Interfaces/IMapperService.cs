// Stands in for TS.TerminalAdapters.Interfaces.IMapperService of the TService host (absent): marker of the adapters' mapper service.
namespace TS.TerminalAdapters.Interfaces
{
    public interface IMapperService
    {
    }
}
