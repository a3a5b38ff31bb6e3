using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace WelvoTec
{
	/// <summary>Here you can define which compression should be used for the images in the pdf.</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum BitonalCompressions
	{
		[System.Runtime.Serialization.EnumMember(Value = @"none")]
		None = 0,
		[System.Runtime.Serialization.EnumMember(Value = @"raw")]
		Raw = 1,
		[System.Runtime.Serialization.EnumMember(Value = @"jPEG")]
		JPEG = 2,
		[System.Runtime.Serialization.EnumMember(Value = @"flate")]
		Flate = 3,
		[System.Runtime.Serialization.EnumMember(Value = @"lZW")]
		LZW = 4,
		[System.Runtime.Serialization.EnumMember(Value = @"group3")]
		Group3 = 5,
		[System.Runtime.Serialization.EnumMember(Value = @"group3_2D")]
		Group3_2D = 6,
		[System.Runtime.Serialization.EnumMember(Value = @"group4")]
		Group4 = 7,
		[System.Runtime.Serialization.EnumMember(Value = @"jBIG2")]
		JBIG2 = 8,
		[System.Runtime.Serialization.EnumMember(Value = @"jPEG2000")]
		JPEG2000 = 9,
		[System.Runtime.Serialization.EnumMember(Value = @"mRC")]
		MRC = 10,
		[System.Runtime.Serialization.EnumMember(Value = @"source")]
		Source = 11,
	}
}
