namespace ZK.Service.TService.NSwag
{
    using System = global::System;

    public partial class DefaultModel
    {
        [Newtonsoft.Json.JsonProperty("LastChange", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime LastChange { get; set; }

        [Newtonsoft.Json.JsonProperty("LastModifier", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LastModifier { get; set; }

        [Newtonsoft.Json.JsonProperty("Comment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Comment { get; set; }

        [Newtonsoft.Json.JsonProperty("Id", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid Id { get; set; }

        [Newtonsoft.Json.JsonProperty("RefIdMandant", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdMandant { get; set; }
    }
}
