namespace RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Profil
{
    public enum EnumBerechtigungsgueltigkeitDauerTyp
    {
        HoursFromNow,
        TodayWithTime,
        DaysWithTime,
        PersonValidity,
        AlwaysValid
    }
}
