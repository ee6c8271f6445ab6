namespace RENBETIX.Extensions.ZK.Abstracts
{
    /// <summary>
    /// Marker interface with no members; implementers need to provide nothing.
    /// </summary>
    public interface IZKAuditService
    {
    }
}
