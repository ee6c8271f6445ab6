/*
 * Holds one fixed group name, square brackets included, for shared use.
 */
namespace RENBETIX.Extensions.IDM.Abstracts
{
    public class IDMConstants
    {
        public const string AllePersonenGroupName = "[Alle Personen]";
    }
}
