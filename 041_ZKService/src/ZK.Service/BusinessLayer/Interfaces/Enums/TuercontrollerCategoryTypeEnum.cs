/*
 * Unknown is zero, so an unset value falls back to Unknown.
 */
namespace ZK.Service.BusinessLayer.Interfaces.Enums
{
    public enum TuercontrollerCategoryTypeEnum
    {
        Unknown = 0,
        TCK = 1,
        DORDALIX = 2
    }
}
