using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace WelvoTec
{
	/// <summary>Target format for conversion.</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum ConvertFromPdfActionOutputFormat
	{
		[System.Runtime.Serialization.EnumMember(Value = @"none")]
		None = 0,
		[System.Runtime.Serialization.EnumMember(Value = @"docX")]
		DocX = 1,
		[System.Runtime.Serialization.EnumMember(Value = @"excel")]
		Excel = 2,
		[System.Runtime.Serialization.EnumMember(Value = @"pptx")]
		Pptx = 3,
		[System.Runtime.Serialization.EnumMember(Value = @"pdfOcr")]
		PdfOcr = 4,
		[System.Runtime.Serialization.EnumMember(Value = @"textOcr")]
		TextOcr = 5,
	}
}
