namespace ZENVELIX.Service.NSwag
{
    using System = global::System;
#pragma warning disable 1591
#pragma warning restore 1591
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class SetArbeitskalenderWorkflowStatusRequestModel : SetWorkflowStatusRequestModel
    {

        [Newtonsoft.Json.JsonProperty("EintragType", Required = Newtonsoft.Json.Required.Always)]
        public KalenderEintragTypeEnum EintragType { get; set; }

    }
}
