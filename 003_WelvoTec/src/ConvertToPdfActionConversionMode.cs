using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace WelvoTec
{
	/// <summary>The conversion mode fast or detailed</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum ConvertToPdfActionConversionMode
	{
		[System.Runtime.Serialization.EnumMember(Value = @"fast")]
		Fast = 0,
		[System.Runtime.Serialization.EnumMember(Value = @"detailed")]
		Detailed = 1,
		[System.Runtime.Serialization.EnumMember(Value = @"default")]
		Default = 2,
	}
}
