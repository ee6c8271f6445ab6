namespace ZK.Service.NSwag
{
    public enum PersonZeitzoneTypEnum
    {
        AnlagenEinstellungen = 0,

        PersonIndividuell = 1,
    }
}
