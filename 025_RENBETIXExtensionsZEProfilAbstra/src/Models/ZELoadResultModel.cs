/*
 * Carries a loaded profile together with the validation messages found while loading.
 */
using System.Collections.Generic;
using System.Linq;

namespace RENBETIX.Extensions.ZEProfil.Abstracts.Models
{
    public class ZELoadResultModel
    {
        public ZELoadResultModel(ZEProfilModel zeProfil, IEnumerable<ZEValidationMessageModel> messages)
        {
            ZEProfil = zeProfil;
            Messages = messages;
        }

        public ZEProfilModel ZEProfil { get; private set; }
        public IEnumerable<ZEValidationMessageModel> Messages { get; private set; }
        /// <summary>
        /// True only when Messages is non-null and empty; if Messages is null, the lifted
        /// comparison on a null count is false.
        /// </summary>
        public bool IsSuccess => Messages?.Count() <= 0;
    }
}
