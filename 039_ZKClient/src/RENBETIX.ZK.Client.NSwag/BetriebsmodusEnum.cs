namespace ZK.Service.NSwag
{
    public enum BetriebsmodusEnum
    {
        Dauerfreigabe = 1,

        Dauersperrung = 2,
    }
}
