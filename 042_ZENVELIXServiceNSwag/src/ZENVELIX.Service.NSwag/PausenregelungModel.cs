namespace ZENVELIX.Service.NSwag
{
    public partial class PausenregelungModel : DefaultModel
    {
    }
}
