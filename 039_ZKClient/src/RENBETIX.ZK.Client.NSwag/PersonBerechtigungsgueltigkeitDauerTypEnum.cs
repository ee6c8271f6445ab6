namespace ZK.Service.NSwag
{
    public enum PersonBerechtigungsgueltigkeitDauerTypEnum
    {
        HoursFromNow = 0,

        TodayWithTime = 1,

        DaysWithTime = 2,

        AlwaysValid = 4,

        AnlagenEinstellungen = 5,
    }
}
