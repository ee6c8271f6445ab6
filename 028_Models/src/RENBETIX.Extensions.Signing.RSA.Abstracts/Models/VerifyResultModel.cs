/*
 * Holds two byte buffers and a boolean status in plain settable properties.
 */
namespace RENBETIX.Extensions.Signing.RSA.Abstracts.Models
{
    public class VerifyResultModel
    {
        public byte[] BufferData { get; set; }

        public byte[] BufferSign { get; set; }

        public bool Status { get; set; }
    }
}
