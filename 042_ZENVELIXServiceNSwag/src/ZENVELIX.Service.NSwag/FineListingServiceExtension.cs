#pragma warning disable

using System.Linq.Expressions;
using Newtonsoft.Json;
using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Service.NSwag
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class ZwZeitpaarModel
    {
        [JsonProperty("PersonToken", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PersonToken { get; set; }

        [JsonProperty("Ereignis1", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ZwZeitpaarEreignisModel Ereignis1 { get; set; }

        [JsonProperty("Ereignis2", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ZwZeitpaarEreignisModel Ereignis2 { get; set; }

        [JsonProperty("JournalTag", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ZwZeitpaarJournalModel JournalTag { get; set; }
    }
}
#pragma warning restore
