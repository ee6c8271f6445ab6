/*
 * Five plain values numbered 0 to 3, then 5; no member has 4.
 */
namespace ZK.Service.BusinessLayer.Interfaces.Enums
{
    public enum BerechtigungsgueltigkeitTypeEnum
    {
        Stunden = 0,
        Heute = 1,
        TageUhrzeit = 2,
        Immer = 3,
        Anlage = 5
    }
}
