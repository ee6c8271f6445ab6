/*
 * A named place given by longitude, latitude and a radius in whole metres.
 */
namespace RENBETIX.Extensions.ZEProfil.Abstracts.Models
{
    public class ZEOrtModel
    {
        public string Name { get; set; }
        public int RadiusMeter { get; set; }
        public double Longitude { get; set; }
        public double Latitude { get; set; }
    }
}
