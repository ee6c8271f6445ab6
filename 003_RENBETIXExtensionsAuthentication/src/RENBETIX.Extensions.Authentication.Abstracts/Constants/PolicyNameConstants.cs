namespace RENBETIX.Extensions.Authentication.Abstracts.Constants
{
    public class PolicyNameConstants
    {
        /// <summary>
        /// Hat nur der einzig wahre technische Administrator
        /// </summary>
        public const string IsSysAdmin = "IsSysAdmin";

        /// <summary>
        /// Hat nur der Principal des SCRIPT MAT System / DeviceName Script.MAT.System
        /// </summary>
        public const string IsScriptMATSystem = "IsScriptMATSystem";

        /// <summary>
        /// Hat jeder gültige Benutzer (auch Admins), aber nicht der Principal des SCRIPT MAT System, da ist immer keine User zugeordnet
        /// </summary>
        public const string RequiresUserTokenPolicy = "RequiresUserToken";
    }
}
