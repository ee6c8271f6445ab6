using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using Newtonsoft.Json;
namespace ZK.Service.NSwag
{
    #pragma warning disable 219, 612, 618
    #nullable enable
    
	[GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public partial class EreignisGetModel : DefaultModel
	{
		[JsonProperty("KeyIdHexString", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? KeyIdHexString { get; set; }
    
		[JsonProperty("KeyGeneration", Required = Required.Always)]
		public int KeyGeneration { get; set; }
    
		[JsonProperty("IdentMediumToken", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? IdentMediumToken { get; set; }
    
		[JsonProperty("EreignisDatetime", Required = Required.Always)]
		public System.DateTime EreignisDatetime { get; set; }
    
		[JsonProperty("EreignisType", Required = Required.Always)]
		public EreignisTypeEnum EreignisType { get; set; }
    
		[JsonProperty("RefNamePerson", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? RefNamePerson { get; set; }
    
		[JsonProperty("RefNameEingang", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? RefNameEingang { get; set; }
    
		[JsonProperty("RefNameEinganggruppen", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<string>? RefNameEinganggruppen { get; set; }
    
		[JsonProperty("RefNameTuercontroller", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? RefNameTuercontroller { get; set; }
    
		[JsonProperty("RefNameAnwesenheitsbereich", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? RefNameAnwesenheitsbereich { get; set; }
    
		[JsonProperty("InfoText", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? InfoText { get; set; }
    
	}

	[GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public partial class SelectedEreignisModel 
	{
		[JsonProperty("PersonIds", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<System.Guid>? PersonIds { get; set; }
    
		[JsonProperty("EingangIds", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<System.Guid>? EingangIds { get; set; }
    
		[JsonProperty("EreignisTypes", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<EreignisTypeEnum>? EreignisTypes { get; set; }
    
		[JsonProperty("Von", Required = Required.Always)]
		public System.DateTime Von { get; set; }
    
		[JsonProperty("Bis", Required = Required.Always)]
		public System.DateTime Bis { get; set; }
    
	}

	[GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public partial class EreignisGetAllRequestApiModel 
	{
		[JsonProperty("PersonIds", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<System.Guid>? PersonIds { get; set; }
    
		[JsonProperty("EingangIds", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<System.Guid>? EingangIds { get; set; }
    
		[JsonProperty("EreignisTypes", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<EreignisTypeEnum>? EreignisTypes { get; set; }
    
		[JsonProperty("Von", Required = Required.Always)]
		public System.DateTime Von { get; set; }
    
		[JsonProperty("Bis", Required = Required.Always)]
		public System.DateTime Bis { get; set; }
    
	}

	[GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public partial class EreignisRawStatusModel 
	{
		[JsonProperty("LastSendendDateTime", Required = Required.Always)]
		public System.DateTime LastSendendDateTime { get; set; }
    
		[JsonProperty("ServiceToken", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? ServiceToken { get; set; }
    
	}

	[GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public partial class DataModel 
	{
		[JsonProperty("Id", Required = Required.Always)]
		public System.Guid Id { get; set; }
    
		[JsonProperty("IdentityToken", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? IdentityToken { get; set; }
    
		[JsonProperty("Type", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? Type { get; set; }
    
		[JsonProperty("Data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? Data { get; set; }
    
		[JsonProperty("Sended", Required = Required.Always)]
		public System.DateTime Sended { get; set; }
    
		[JsonProperty("MandantToken", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? MandantToken { get; set; }
    
		[JsonProperty("Tag", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? Tag { get; set; }
    
		[JsonProperty("DataTimeStamp", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.DateTime? DataTimeStamp { get; set; }
    
	}

	#pragma warning restore 219, 612, 618
}
