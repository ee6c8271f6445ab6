namespace RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Profil
{
    public enum EnumBetriebsmodus
    {
        Dauerfreigabe = 1,
        Dauersperrung = 2
    }
}
