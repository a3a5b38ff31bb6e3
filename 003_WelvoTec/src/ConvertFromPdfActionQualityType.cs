using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace WelvoTec
{
	/// <summary>Whether the conversion should be draft or high quality conversion.</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum ConvertFromPdfActionQualityType
	{
		[System.Runtime.Serialization.EnumMember(Value = @"draft")]
		Draft = 0,
		[System.Runtime.Serialization.EnumMember(Value = @"high")]
		High = 1,
		[System.Runtime.Serialization.EnumMember(Value = @"omnipageProfessional")]
		OmnipageProfessional = 2,
		[System.Runtime.Serialization.EnumMember(Value = @"quality")]
		Quality = 3,
	}
}
