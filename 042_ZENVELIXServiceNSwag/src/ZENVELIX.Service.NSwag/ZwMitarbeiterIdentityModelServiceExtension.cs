using System.Collections.Generic;
using Newtonsoft.Json;
using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Service.NSwag
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class ZwMitarbeiterIdentityModel : ZwMitarbeiterBaseModel
    {
        [JsonProperty("Identmedien", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<IdmIdentmediumModel> Identmedien { get; set; }

        [JsonProperty("AllowedIdentmedien", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> AllowedIdentmedien { get; set; }

        [JsonProperty("BuchungTasten", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<ZwBuchungTasteModel> BuchungTasten { get; set; }

        [JsonProperty("Messages", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<MessageModel> Messages { get; set; }
    }
}
