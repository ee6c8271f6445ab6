using System;
using System.CodeDom.Compiler;
using Newtonsoft.Json;
namespace ZK.Service.NSwag
{
    #pragma warning disable 219, 612, 618
    #nullable enable
    
	[GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public partial class DORDALIXAusweisInfoModel : DefaultModel
	{
		[JsonProperty("KeyIdHexString", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? KeyIdHexString { get; set; }
    
		[JsonProperty("KeyGeneration", Required = Required.Always)]
		public int KeyGeneration { get; set; }
    
		[JsonProperty("Uid", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? Uid { get; set; }
    
		[JsonProperty("AnzeigeName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? AnzeigeName { get; set; }
    
		[JsonProperty("ProjectCode", Required = Required.Always)]
		public int ProjectCode { get; set; }
    
		[JsonProperty("MandantToken", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? MandantToken { get; set; }
    
	}

	[GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public partial class ZKRequestDORDALIXAusweisInfoGetByUid 
	{
		[JsonProperty("Uid", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? Uid { get; set; }
    
		[JsonProperty("ProjectCode", Required = Required.Always)]
		public int ProjectCode { get; set; }
    
		[JsonProperty("MandantToken", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? MandantToken { get; set; }
    
	}

	[GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public partial class ZKRequestDORDALIXAusweisInfoGetAll 
	{
		[JsonProperty("ProjectCode", Required = Required.Always)]
		public int ProjectCode { get; set; }
    
		[JsonProperty("MandantToken", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? MandantToken { get; set; }
    
	}

	[GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public partial class DORDALIXAusweisInfoPersonModel 
	{
		[JsonProperty("Ausweis", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public DORDALIXAusweisInfoModel? Ausweis { get; set; }
    
		[JsonProperty("RefIdIdmPerson", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Guid? RefIdIdmPerson { get; set; }
    
		[JsonProperty("PersonVorname", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? PersonVorname { get; set; }
    
		[JsonProperty("PersonNachname", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? PersonNachname { get; set; }
    
		[JsonProperty("PersonalNummer", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? PersonalNummer { get; set; }
    
	}

	#pragma warning restore 219, 612, 618
}
