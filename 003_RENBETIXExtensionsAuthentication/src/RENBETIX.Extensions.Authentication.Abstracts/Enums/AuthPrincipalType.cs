/*
 * Defines three principal kinds, Application 0, User 1 and MAT 2; every other member is an alias
 * with the same value, so Device equals MAT.
 */
namespace RENBETIX.Extensions.Authentication.Abstracts.Enums
{
    public enum AuthPrincipalTypeEnum
    {
        Application,
        User,
        MAT,
        None = Application,
        SystemIdentity = Application,
        UserPrincipal = User,
        Device = MAT,
        DevicePrincipal = MAT,
    }
}
