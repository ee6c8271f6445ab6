using System.CodeDom.Compiler;
using System.Collections.Generic;
using Newtonsoft.Json;
namespace ZK.Service.NSwag
{
    #pragma warning disable 219, 612, 618
    #nullable enable
    
	[GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public partial class MandantModel : DefaultModel
	{
		[JsonProperty("PersonDisplayPattern", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? PersonDisplayPattern { get; set; }
    
		[JsonProperty("Name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? Name { get; set; }
    
		[JsonProperty("Kurzname", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? Kurzname { get; set; }
    
		[JsonProperty("MandantToken", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? MandantToken { get; set; }
    
		[JsonProperty("IsActive", Required = Required.Always)]
		public bool IsActive { get; set; }
    
	}

	[GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public partial class ZKResponseDeleteMandant 
	{
		[JsonProperty("Success", Required = Required.Always)]
		public bool Success { get; set; }
    
		[JsonProperty("Messages", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<string>? Messages { get; set; }
    
	}

	[GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public partial class ZKRequestCopyMandant 
	{
		[JsonProperty("MandantToken", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? MandantToken { get; set; }
    
		[JsonProperty("NewMandantToken", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? NewMandantToken { get; set; }
    
		[JsonProperty("TokenOffset", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? TokenOffset { get; set; }
    
		[JsonProperty("MandantName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? MandantName { get; set; }
    
		[JsonProperty("MandantKurzname", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? MandantKurzname { get; set; }
    
		[JsonProperty("IsActive", Required = Required.Always)]
		public bool IsActive { get; set; }
    
		[JsonProperty("PersonDisplayPattern", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? PersonDisplayPattern { get; set; }
    
	}

	#pragma warning restore 219, 612, 618
}
