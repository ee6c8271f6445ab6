namespace ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces
{
    public interface IFehlzeitAntragService
    {
        string GetAntragUrl(string personToken);
    }
}
