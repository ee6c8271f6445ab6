using System;
using System.CodeDom.Compiler;
using Newtonsoft.Json;
namespace ZK.Service.NSwag
{
    #pragma warning disable 219, 612, 618
    #nullable enable
    
	[GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public partial class KalendertagModel : DefaultModel
	{
		[JsonProperty("Datum", Required = Required.Always)]
		public System.DateTime Datum { get; set; }
    
		[JsonProperty("Name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? Name { get; set; }
    
		[JsonProperty("RefIdSondertag", Required = Required.Always)]
		public System.Guid RefIdSondertag { get; set; }
    
		[JsonProperty("RefNameSondertag", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? RefNameSondertag { get; set; }
    
		[JsonProperty("RefSymbolSondertag", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? RefSymbolSondertag { get; set; }
    
		[JsonProperty("RefFarbeVordergrundSondertag", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? RefFarbeVordergrundSondertag { get; set; }
    
		[JsonProperty("RefFarbeHintergrundSondertag", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? RefFarbeHintergrundSondertag { get; set; }
    
		[JsonProperty("RefIdKalender", Required = Required.Always)]
		public System.Guid RefIdKalender { get; set; }
    
		[JsonProperty("RefNameKalender", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? RefNameKalender { get; set; }
    
	}

	[GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public partial class KalenderModel : DefaultModel
	{
		[JsonProperty("Name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? Name { get; set; }
    
		[JsonProperty("IsStandard", Required = Required.Always)]
		public bool IsStandard { get; set; }
    
	}

	#pragma warning restore 219, 612, 618
}
