using System;
using System.CodeDom.Compiler;
using Newtonsoft.Json;
namespace ZK.Service.NSwag
{
    #pragma warning disable 219, 612, 618
    #nullable enable
    
	[GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public partial class PersonZKZutrittsprofilModel : DefaultModel
	{
		[JsonProperty("RefIdPerson", Required = Required.Always)]
		public System.Guid RefIdPerson { get; set; }
    
		[JsonProperty("RefIdZutrittsprofil", Required = Required.Always)]
		public System.Guid RefIdZutrittsprofil { get; set; }
    
		[JsonProperty("RefNameZutrittsprofil", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? RefNameZutrittsprofil { get; set; }
    
		[JsonProperty("RefKuerzelZutrittprofil", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string? RefKuerzelZutrittprofil { get; set; }
    
		[JsonProperty("GueltigVon", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.DateTime? GueltigVon { get; set; }
    
		[JsonProperty("GueltigBis", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.DateTime? GueltigBis { get; set; }
    
	}

	#pragma warning restore 219, 612, 618
}
