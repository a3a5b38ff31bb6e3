using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace WelvoTec
{
	/// <summary>A request on one document</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class DocumentReq
	{
		[JsonProperty("document", NullValueHandling = NullValueHandling.Ignore)]
		public Document Document { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class Merge
	{
		[JsonProperty("documents", NullValueHandling = NullValueHandling.Ignore)]
		public HashSet<Document> Documents { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class Optimize : DocumentReq
	{
		[JsonProperty("optimizeAction", NullValueHandling = NullValueHandling.Ignore)]
		public OptimizeAction OptimizeAction { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class ConvertToPdf : DocumentReq
	{
		[JsonProperty("convertToPdfAction", NullValueHandling = NullValueHandling.Ignore)]
		public ConvertToPdfAction ConvertToPdfAction { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class CreatePdfA : DocumentReq
	{
		[JsonProperty("pdfAAction", NullValueHandling = NullValueHandling.Ignore)]
		public PdfAAction PdfAAction { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class ConvertFromPdf : DocumentReq
	{
		[JsonProperty("convertFromPdfAction", NullValueHandling = NullValueHandling.Ignore)]
		public ConvertFromPdfAction ConvertFromPdfAction { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class Extract : DocumentReq
	{
		[JsonProperty("extractAction", NullValueHandling = NullValueHandling.Ignore)]
		public ExtractAction ExtractAction { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class CreateImages : DocumentReq
	{
		[JsonProperty("imageAction", NullValueHandling = NullValueHandling.Ignore)]
		public ImageAction ImageAction { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class Stamp : DocumentReq
	{
		[JsonProperty("stampAction", NullValueHandling = NullValueHandling.Ignore)]
		public StampAction StampAction { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class Split : DocumentReq
	{
		[JsonProperty("splitAction", NullValueHandling = NullValueHandling.Ignore)]
		public SplitAction SplitAction { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class ReadBarcodes : DocumentReq
	{
		[JsonProperty("readBarcodeAction", NullValueHandling = NullValueHandling.Ignore)]
		public ReadBarcodeAction ReadBarcodeAction { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class SplitByBarcodeReq : DocumentReq
	{
		[JsonProperty("splitByBarcodeAction", NullValueHandling = NullValueHandling.Ignore)]
		public SplitByBarcodeAction SplitByBarcodeAction { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class SwissQrCreatorReq : DocumentReq
	{
		[JsonProperty("swissQrCreatorAction", NullValueHandling = NullValueHandling.Ignore)]
		public SwissQrCreatorAction SwissQrCreatorAction { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class RunJobFlow
	{
		[JsonProperty("documents", NullValueHandling = NullValueHandling.Ignore)]
		public HashSet<Document> Documents { get; set; }
		[JsonProperty("actionFlow", NullValueHandling = NullValueHandling.Ignore)]
		public ActionFlow ActionFlow { get; set; }
		[JsonProperty("jobFlowId", NullValueHandling = NullValueHandling.Ignore)]
		public Guid? JobFlowId { get; set; }
	}
}
