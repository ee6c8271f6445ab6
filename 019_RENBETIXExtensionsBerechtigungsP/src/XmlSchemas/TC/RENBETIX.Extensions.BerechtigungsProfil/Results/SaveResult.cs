using System.Collections.Generic;
using System.Linq;

namespace RENBETIX.Extensions.BerechtigungsProfil.Results
{
    public class SaveResult
    {
        public SaveResult(byte[] dokument, List<ValidationMessage> messages)
        {
            this.Dokument = dokument;
            this.Messages = messages;
        }

        public byte[] Dokument { get; }

        public List<ValidationMessage> Messages { get; }

        public bool IsSuccess
        {
            get
            {
                return this.Dokument != null && !this.Messages.Any(m => m.Level == EnumValidationMessageLevel.Error);
            }
        }
    }
}
