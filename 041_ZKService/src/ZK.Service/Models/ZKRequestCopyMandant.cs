/*
 * Plain request data with settable properties: a mandant token, a new mandant token, a token
 * offset kept as a string, plus name, short name, active flag and person display pattern.
 */
namespace ZK.Service.Models
{
    public class ZKRequestCopyMandant
    {
        public string MandantToken { get; set; }

        public string NewMandantToken { get; set; }

        public string TokenOffset { get; set; }

        public string MandantName { get; set; }

        public string MandantKurzname { get; set; }

        public bool IsActive { get; set; }

        public string PersonDisplayPattern { get; set; }
    }
}
