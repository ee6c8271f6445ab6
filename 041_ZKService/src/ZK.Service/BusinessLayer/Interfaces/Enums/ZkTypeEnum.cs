/*
 * Unlike AnlageTypeEnum, Offline is 0 and Online is 1 here.
 */
namespace ZK.Service.BusinessLayer.Interfaces.Enums
{
    public enum ZkTypeEnum
    {
        Offline = 0,
        Online = 1
    }
}
