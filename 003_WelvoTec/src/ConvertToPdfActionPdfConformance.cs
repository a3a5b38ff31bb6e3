using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace WelvoTec
{
	/// <summary>Defines PDF/A conformance level.</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum ConvertToPdfActionPdfConformance
	{
		[System.Runtime.Serialization.EnumMember(Value = @"pdf17")]
		Pdf17 = 0,
		[System.Runtime.Serialization.EnumMember(Value = @"pdfA1")]
		PdfA1 = 1,
		[System.Runtime.Serialization.EnumMember(Value = @"pdfA2")]
		PdfA2 = 2,
		[System.Runtime.Serialization.EnumMember(Value = @"pdfA3")]
		PdfA3 = 3,
	}
}
