/*
 * Numbers the standard user roles 1 to 11. RENBETIXAdmin is an alias for SysAdmin.
 */
namespace RENBETIX.Extensions.IDM.Abstracts.Enum
{
    public enum StandardUserRoleEnum
    {
        Mitarbeiter = 1,
        Mitarbeiter_mit_Selbstkorrektur = 2,
        Teamleiter = 3,
        Personalmanager = 4,
        Erfassungsapp = 5,
        Administrator = 6,
        SysAdmin = 7,
        Mitarbeiter_mit_Workflow = 8,
        OhneRechte = 9,
        Zutrittsberechtigungsadministrator = 10,
        Zutrittsberechtigungsmanager = 11,
        /// <summary>
        /// This shares value 7 with SysAdmin, so converting 7 back to a name may give either name.
        /// </summary>
        RENBETIXAdmin = SysAdmin
    }
}
