namespace ZK.Service.NSwag
{
    [System.Flags]
    public enum SondertagTypeEnum
    {
        Feiertag = 1,

        HalberFeiertag = 2,

        Sondertag1 = 4,

        Sondertag2 = 8,

        Sondertag3 = 16,

        Sondertag4 = 32,

        Sondertag5 = 64,

        Sondertag6 = 128,
    }
}
