/*
 * Carries the bytes of a saved profile and the validation messages found while saving.
 */
using System.Collections.Generic;
using System.Linq;

namespace RENBETIX.Extensions.ZEProfil.Abstracts.Models
{
    public class ZESaveResultModel
    {
        public ZESaveResultModel(byte[] dokument, IEnumerable<ZEValidationMessageModel> messages)
        {
            Dokument = dokument;
            Messages = messages;
        }

        public byte[] Dokument { get; private set; }
        /// <summary>
        /// True only when Messages is non-null and empty and Dokument is not null; Count()
        /// enumerates Messages on every read.
        /// </summary>
        public bool IsSuccess => Messages?.Count() <= 0 && Dokument != null;
        public IEnumerable<ZEValidationMessageModel> Messages { get; private set; }
    }
}
