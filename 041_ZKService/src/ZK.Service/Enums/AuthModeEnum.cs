/*
 * IdentityManagement aliases IDM; both are zero, so they compare equal.
 */
namespace ZK.Service.Enums
{
    public enum AuthModeEnum
    {
        IDM = 0,
        AuthSecret = 1,
        IdentityManagement = IDM
    }
}
