/*
 * Three plain values: Mixed is zero, then Online and Offline.
 */
namespace ZK.Service.BusinessLayer.Interfaces.Enums
{
    public enum AnlageTypeEnum
    {
        Mixed = 0,
        Online = 1,
        Offline = 2
    }
}
