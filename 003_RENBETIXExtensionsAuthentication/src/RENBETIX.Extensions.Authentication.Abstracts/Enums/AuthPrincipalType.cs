namespace RENBETIX.Extensions.Authentication.Abstracts.Enums
{
    public enum AuthPrincipalTypeEnum
    {
        Application,
        User,
        MAT,
    }
}
