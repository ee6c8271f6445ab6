// Stand-in for RENBETIX.Extensions.ClientCore (package of the maker, not available): configuration a builder hands to the HttpClient.
namespace RENBETIX.Extensions.ClientCore.Abstracts.Models
{
    public class HttpClientConfigurationModel
    {
        /// <summary>Base address of the service the client calls</summary>
        public string BaseAddress { get; set; }
    }
}
