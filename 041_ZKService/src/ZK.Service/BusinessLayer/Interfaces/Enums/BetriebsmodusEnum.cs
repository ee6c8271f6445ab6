/*
 * Two values starting at 1, so a default zero matches no member.
 */
namespace ZK.Service.BusinessLayer.Interfaces.Enums
{
    public enum BetriebsmodusEnum
    {
        Dauerfreigabe = 1,
        Dauersperrung = 2
    }
}
