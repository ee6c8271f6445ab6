using System;
using System.CodeDom.Compiler;
using Newtonsoft.Json;
namespace ZK.Service.NSwag
{
    #pragma warning disable 219, 612, 618
    #nullable enable
    
	[GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public partial class ZeitlinieModel : DefaultModel
	{
		[JsonProperty("Von", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? Von { get; set; }
    
		[JsonProperty("Bis", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? Bis { get; set; }
    
		[JsonProperty("Typ", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? Typ { get; set; }
    
		[JsonProperty("RefIdZeitzone", Required = Required.Always)]
		public System.Guid RefIdZeitzone { get; set; }
    
		[JsonProperty("Wochentage", Required = Required.Always)]
		public WochentagEnum Wochentage { get; set; }
    
		[JsonProperty("Sondertage", Required = Required.Always)]
		public SondertagTypeEnum Sondertage { get; set; }
    
	}

	#pragma warning restore 219, 612, 618
}
