using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using Newtonsoft.Json;
namespace ZK.Service.NSwag
{
    #pragma warning disable 219, 612, 618
    #nullable enable
    
	[GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public partial class KreuzschliessplanDataModel 
	{
		[JsonProperty("PersonRows", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<KreuzschliessplanPersonRowModel>? PersonRows { get; set; }
    
		[JsonProperty("EntryEntityColumns", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<KreuzschliessplanEntryEntityColumnModel>? EntryEntityColumns { get; set; }
    
		[JsonProperty("Cells", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<KreuzschliessplanCellModel>? Cells { get; set; }
    
	}

	[GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public partial class KreuzschliessplanPersonRowModel 
	{
		[JsonProperty("AnzeigeName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? AnzeigeName { get; set; }
    
		[JsonProperty("RefIdPerson", Required = Required.Always)]
		public System.Guid RefIdPerson { get; set; }
    
		[JsonProperty("Index", Required = Required.Always)]
		public int Index { get; set; }
    
		[JsonProperty("PersonenGruppenString", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? PersonenGruppenString { get; set; }
    
		[JsonProperty("PersonalNummer", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? PersonalNummer { get; set; }
    
		[JsonProperty("PersonToken", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? PersonToken { get; set; }
    
		[JsonProperty("Nachname", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? Nachname { get; set; }
    
		[JsonProperty("Vorname", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? Vorname { get; set; }
    
		[JsonProperty("Titel", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? Titel { get; set; }
    
		[JsonProperty("Anrede", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? Anrede { get; set; }
    
	}

	[GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public partial class KreuzschliessplanEntryEntityColumnModel 
	{
		[JsonProperty("Index", Required = Required.Always)]
		public int Index { get; set; }
    
		[JsonProperty("Name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? Name { get; set; }
    
		[JsonProperty("RefIdEntryEntity", Required = Required.Always)]
		public System.Guid RefIdEntryEntity { get; set; }
    
		[JsonProperty("IsEinganggruppe", Required = Required.Always)]
		public bool IsEinganggruppe { get; set; }
    
		[JsonProperty("IsDauerfrei", Required = Required.Always)]
		public bool IsDauerfrei { get; set; }
    
		[JsonProperty("IsOnline", Required = Required.Always)]
		public bool IsOnline { get; set; }
    
	}

	[GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public partial class KreuzschliessplanCellModel 
	{
		[JsonProperty("IndexEntryEntity", Required = Required.Always)]
		public int IndexEntryEntity { get; set; }
    
		[JsonProperty("IndexPerson", Required = Required.Always)]
		public int IndexPerson { get; set; }
    
		[JsonProperty("EntryState", Required = Required.Always)]
		public int EntryState { get; set; }
    
		[JsonProperty("PersonToken", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? PersonToken { get; set; }
    
	}

	#pragma warning restore 219, 612, 618
}
