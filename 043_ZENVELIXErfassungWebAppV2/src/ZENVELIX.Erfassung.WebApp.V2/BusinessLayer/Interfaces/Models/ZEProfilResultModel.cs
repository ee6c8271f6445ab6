using RENBETIX.Extensions.ZEProfil.Abstracts.Models;

namespace ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces.Models
{
    public class ZEProfilResultModel
    {
        public DateTimeOffset Sended { get; set; }

        public DateTimeOffset Created { get; set; }

        public bool IsSignedData { get; set; }

        public ZEProfilModel ZEProfil { get; set; }
    }
}
