namespace ZK.Service
{
    using ZK.Service.Enums;

    public static class AuthTypes
    {
        /// <summary>
        /// Compile-time constant, so referencing assemblies embed the value and need rebuilding if
        /// it changes.
        /// </summary>
        public const AuthModeEnum renbetix = AuthModeEnum.IdentityManagement;
    }
}
