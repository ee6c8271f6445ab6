/*
 * Response data with a success flag and a message array, which stays null unless it is set.
 */
namespace ZK.Service.Models
{
    public class ZKResponseDeleteMandant
    {
        public bool Success { get; set; }

        public string[] Messages { get; set; }
    }
}
