/*
 * Holds two shared string constants: a fixed system token name and an application token prefix.
 */
namespace RENBETIX.Extensions.Authentication.Abstracts
{
    public class AuthConstants
    {
        public const string ScriptMATSystemToken = "Script.MAT.System";
        public const string AppAuthTokenPrefix = "APP_";
    }
}
