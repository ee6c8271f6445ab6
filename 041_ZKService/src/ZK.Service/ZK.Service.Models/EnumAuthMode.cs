namespace Authentication.Abstracts
{
    using ZK.Service.Enums;

    public static class EnumAuthMode
    {
        public const AuthModeEnum AuthenticationJWT = AuthModeEnum.IdentityManagement;
    }
}
