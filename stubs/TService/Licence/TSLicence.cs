// Stands in for RENBETIX.TService.Licence.TSLicence of the TService host (absent). It holds no serial-number licence and cannot be given one:
// a terminal adapter's own rule (at most 5 valid ID cards in the terminal group) decides.
using System.Collections.Generic;
using RENBETIX.TService.Licence.Models;

namespace RENBETIX.TService.Licence
{
    public class TSLicence
    {
        public IEnumerable<TSSerialNumberLicence> SerialNumberLicences { get; } = new TSSerialNumberLicence[0];
    }
}
