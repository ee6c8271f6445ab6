/*
 * Five validity kinds, numbered 0 to 4. Stunden, Heute, TageUhrzeit and Immer are aliases that
 * share those numbers, so PersonValidity (3) is the only kind without a second name.
 */
namespace RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Profil
{
    public enum EnumBerechtigungsgueltigkeitDauerTyp
    {
        HoursFromNow,
        TodayWithTime,
        DaysWithTime,
        PersonValidity,
        AlwaysValid,
        Stunden = HoursFromNow,
        Heute = TodayWithTime,
        TageUhrzeit = DaysWithTime,
        Immer = AlwaysValid
    }
}
