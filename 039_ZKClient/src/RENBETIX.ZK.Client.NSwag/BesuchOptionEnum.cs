namespace ZK.Service.NSwag
{
    public enum BesuchOptionEnum
    {
    }
}
