/*
 * One calendar entry: a Datum kept as a string, a SondertagesTyp that defaults to Keiner (0), and
 * a Region string.
 */
namespace RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Profil
{
    public class Sondertag
    {
        public Sondertag() { }

        ~Sondertag()
        {
        }

        public string Datum { get; set; }

        public EnumSondertage SondertagesTyp { get; set; }

        public string Region { get; set; }
    }
}
