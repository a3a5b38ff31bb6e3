using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace WelvoTec
{
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class OptimizeAction
	{
		[JsonProperty("useProfile", NullValueHandling = NullValueHandling.Ignore)]
		public bool UseProfile { get; set; }
		[JsonProperty("profile", NullValueHandling = NullValueHandling.Ignore)]
		[JsonConverter(typeof(StringEnumConverter))]
		public OptimizeActionProfile? Profile { get; set; }
		[JsonProperty("subsetFonts", NullValueHandling = NullValueHandling.Ignore)]
		public bool? SubsetFonts { get; set; }
		[JsonProperty("removeRedundantObjects", NullValueHandling = NullValueHandling.Ignore)]
		public bool? RemoveRedundantObjects { get; set; }
		[JsonProperty("optimizeResources", NullValueHandling = NullValueHandling.Ignore)]
		public bool? OptimizeResources { get; set; }
		[JsonProperty("mergeEmbeddedFonts", NullValueHandling = NullValueHandling.Ignore)]
		public bool? MergeEmbeddedFonts { get; set; }
		[JsonProperty("thresholdDPI", NullValueHandling = NullValueHandling.Ignore)]
		public int? ThresholdDPI { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class ConvertToPdfAction
	{
		[JsonProperty("pdfConformance", NullValueHandling = NullValueHandling.Ignore)]
		[JsonConverter(typeof(StringEnumConverter))]
		public ConvertToPdfActionPdfConformance? PdfConformance { get; set; }
		[JsonProperty("conversionMode", NullValueHandling = NullValueHandling.Ignore)]
		[JsonConverter(typeof(StringEnumConverter))]
		public ConvertToPdfActionConversionMode? ConversionMode { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class PdfAAction
	{
		[JsonProperty("allowDowngrade", NullValueHandling = NullValueHandling.Ignore)]
		public bool? AllowDowngrade { get; set; }
		[JsonProperty("allowUpgrade", NullValueHandling = NullValueHandling.Ignore)]
		public bool? AllowUpgrade { get; set; }
		[JsonProperty("outputIntentProfile", NullValueHandling = NullValueHandling.Ignore)]
		[JsonConverter(typeof(StringEnumConverter))]
		public PdfAActionOutputIntentProfile? OutputIntentProfile { get; set; }
		[JsonProperty("compliance", NullValueHandling = NullValueHandling.Ignore)]
		[JsonConverter(typeof(StringEnumConverter))]
		public PdfAActionCompliance? Compliance { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class ConvertFromPdfAction
	{
		[JsonProperty("outputFormat", NullValueHandling = NullValueHandling.Ignore)]
		[JsonConverter(typeof(StringEnumConverter))]
		public ConvertFromPdfActionOutputFormat? OutputFormat { get; set; }
		[JsonProperty("qualityType", NullValueHandling = NullValueHandling.Ignore)]
		[JsonConverter(typeof(StringEnumConverter))]
		public ConvertFromPdfActionQualityType? QualityType { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class ExtractAction
	{
		[JsonProperty("extractPages", NullValueHandling = NullValueHandling.Ignore)]
		public HashSet<int> ExtractPages { get; set; } = new HashSet<int>();
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class ImageAction
	{
		[JsonProperty("imageQuality", NullValueHandling = NullValueHandling.Ignore)]
		public int? ImageQuality { get; set; }
		[JsonProperty("compression", NullValueHandling = NullValueHandling.Ignore)]
		[JsonConverter(typeof(StringEnumConverter))]
		public ImageActionCompression? Compression { get; set; }
		[JsonProperty("widthPixel", NullValueHandling = NullValueHandling.Ignore)]
		public int? WidthPixel { get; set; }
		[JsonProperty("widthPoint", NullValueHandling = NullValueHandling.Ignore)]
		public int? WidthPoint { get; set; }
		[JsonProperty("imageExtension", NullValueHandling = NullValueHandling.Ignore)]
		[JsonConverter(typeof(StringEnumConverter))]
		public ImageActionImageExtension? ImageExtension { get; set; }
		[JsonProperty("pageSelection", NullValueHandling = NullValueHandling.Ignore)]
		public PageSelection PageSelection { get; set; } = new PageSelection();
		[JsonProperty("dpi", NullValueHandling = NullValueHandling.Ignore)]
		public int? Dpi { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class PageSelection
	{
		[JsonProperty("pageNrs", NullValueHandling = NullValueHandling.Ignore)]
		public HashSet<int> PageNrs { get; set; } = new HashSet<int>();
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class StampAction
	{
		[JsonProperty("text", NullValueHandling = NullValueHandling.Ignore)]
		public Text Text { get; set; } = new Text();
		[JsonProperty("alpha", NullValueHandling = NullValueHandling.Ignore)]
		public double? Alpha { get; set; }
		[JsonProperty("pageSequence", NullValueHandling = NullValueHandling.Ignore)]
		public string PageSequence { get; set; }
		[JsonProperty("alignX", NullValueHandling = NullValueHandling.Ignore)]
		[JsonConverter(typeof(StringEnumConverter))]
		public StampActionAlignX? AlignX { get; set; }
		[JsonProperty("alignY", NullValueHandling = NullValueHandling.Ignore)]
		[JsonConverter(typeof(StringEnumConverter))]
		public StampActionAlignY? AlignY { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class Text
	{
		[JsonProperty("value", NullValueHandling = NullValueHandling.Ignore)]
		public string Value { get; set; }
		[JsonProperty("size", NullValueHandling = NullValueHandling.Ignore)]
		public int? Size { get; set; }
		[JsonProperty("rotate", NullValueHandling = NullValueHandling.Ignore)]
		public RotateConfig Rotate { get; set; }
		[JsonProperty("alignX", NullValueHandling = NullValueHandling.Ignore)]
		[JsonConverter(typeof(StringEnumConverter))]
		public TextAlignX? AlignX { get; set; }
		[JsonProperty("alignY", NullValueHandling = NullValueHandling.Ignore)]
		[JsonConverter(typeof(StringEnumConverter))]
		public TextAlignY? AlignY { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class RotateConfig
	{
		[JsonProperty("angle", NullValueHandling = NullValueHandling.Ignore)]
		public double? Angle { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class SplitAction
	{
		[JsonProperty("splitAfterPage", NullValueHandling = NullValueHandling.Ignore)]
		public int? SplitAfterPage { get; set; }
		[JsonProperty("recurringSplitAfterPage", NullValueHandling = NullValueHandling.Ignore)]
		public int? RecurringSplitAfterPage { get; set; }
		[JsonProperty("splitSequence", NullValueHandling = NullValueHandling.Ignore)]
		public HashSet<int> SplitSequence { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class ReadBarcodeAction
	{
		[JsonProperty("barcodeTypes", NullValueHandling = NullValueHandling.Ignore, ItemConverterType = typeof(StringEnumConverter))]
		public HashSet<BarcodeTypes> BarcodeTypes { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class SplitByBarcodeAction
	{
		[JsonProperty("barcodeFilter", NullValueHandling = NullValueHandling.Ignore)]
		[JsonConverter(typeof(StringEnumConverter))]
		public SplitByBarcodeActionBarcodeFilter? BarcodeFilter { get; set; }
		[JsonProperty("barcodeType", NullValueHandling = NullValueHandling.Ignore)]
		[JsonConverter(typeof(StringEnumConverter))]
		public SplitByBarcodeActionBarcodeType? BarcodeType { get; set; }
		[JsonProperty("barcodeString", NullValueHandling = NullValueHandling.Ignore)]
		public string BarcodeString { get; set; }
		[JsonProperty("splitBarcodePage", NullValueHandling = NullValueHandling.Ignore)]
		[JsonConverter(typeof(StringEnumConverter))]
		public SplitByBarcodeActionSplitBarcodePage? SplitBarcodePage { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class SwissQrCreatorAction
	{
		[JsonProperty("billingData", NullValueHandling = NullValueHandling.Ignore)]
		public BillingData BillingData { get; set; } = new BillingData();
		[JsonProperty("languageType", NullValueHandling = NullValueHandling.Ignore)]
		[JsonConverter(typeof(StringEnumConverter))]
		public SwissQrCreatorActionLanguageType? LanguageType { get; set; }
		[JsonProperty("seperatorLine", NullValueHandling = NullValueHandling.Ignore)]
		[JsonConverter(typeof(StringEnumConverter))]
		public SwissQrCreatorActionSeperatorLine? SeperatorLine { get; set; }
		[JsonProperty("swissQrOnPdfRequired", NullValueHandling = NullValueHandling.Ignore)]
		public bool? SwissQrOnPdfRequired { get; set; }
	}

	/// <summary>The data of a Swiss QR bill: creditor (Cr), ultimate creditor (Ucr), debtor (Ud)</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class BillingData
	{
		[JsonProperty("qrType", NullValueHandling = NullValueHandling.Ignore)]
		[JsonConverter(typeof(StringEnumConverter))]
		public BillingDataQrType? QrType { get; set; }
		[JsonProperty("version", NullValueHandling = NullValueHandling.Ignore)]
		[JsonConverter(typeof(StringEnumConverter))]
		public BillingDataVersion? Version { get; set; }
		[JsonProperty("codingType", NullValueHandling = NullValueHandling.Ignore)]
		[JsonConverter(typeof(StringEnumConverter))]
		public BillingDataCodingType? CodingType { get; set; }
		[JsonProperty("iban", NullValueHandling = NullValueHandling.Ignore)]
		public string Iban { get; set; }
		[JsonProperty("cr_AddressType", NullValueHandling = NullValueHandling.Ignore)]
		[JsonConverter(typeof(StringEnumConverter))]
		public BillingDataCr_AddressType? Cr_AddressType { get; set; }
		[JsonProperty("cr_Name", NullValueHandling = NullValueHandling.Ignore)]
		public string Cr_Name { get; set; }
		[JsonProperty("cr_StreetOrAddressLine1", NullValueHandling = NullValueHandling.Ignore)]
		public string Cr_StreetOrAddressLine1 { get; set; }
		[JsonProperty("cr_BuildNoOrAddressLine2", NullValueHandling = NullValueHandling.Ignore)]
		public string Cr_BuildNoOrAddressLine2 { get; set; }
		[JsonProperty("cr_PostalCode", NullValueHandling = NullValueHandling.Ignore)]
		public string Cr_PostalCode { get; set; }
		[JsonProperty("cr_City", NullValueHandling = NullValueHandling.Ignore)]
		public string Cr_City { get; set; }
		[JsonProperty("cr_Country", NullValueHandling = NullValueHandling.Ignore)]
		[JsonConverter(typeof(StringEnumConverter))]
		public BillingDataCr_Country? Cr_Country { get; set; }
		[JsonProperty("ucr_AddressType", NullValueHandling = NullValueHandling.Ignore)]
		[JsonConverter(typeof(StringEnumConverter))]
		public BillingDataUcr_AddressType? Ucr_AddressType { get; set; }
		[JsonProperty("ucr_Name", NullValueHandling = NullValueHandling.Ignore)]
		public string Ucr_Name { get; set; }
		[JsonProperty("ucr_StreetOrAddressLine1", NullValueHandling = NullValueHandling.Ignore)]
		public string Ucr_StreetOrAddressLine1 { get; set; }
		[JsonProperty("ucr_BuildNoOrAddressLine2", NullValueHandling = NullValueHandling.Ignore)]
		public string Ucr_BuildNoOrAddressLine2 { get; set; }
		[JsonProperty("ucr_PostalCode", NullValueHandling = NullValueHandling.Ignore)]
		public string Ucr_PostalCode { get; set; }
		[JsonProperty("ucr_City", NullValueHandling = NullValueHandling.Ignore)]
		public string Ucr_City { get; set; }
		[JsonProperty("ucr_Country", NullValueHandling = NullValueHandling.Ignore)]
		[JsonConverter(typeof(StringEnumConverter))]
		public BillingDataUcr_Country? Ucr_Country { get; set; }
		[JsonProperty("amount", NullValueHandling = NullValueHandling.Ignore)]
		public double? Amount { get; set; }
		[JsonProperty("currency", NullValueHandling = NullValueHandling.Ignore)]
		[JsonConverter(typeof(StringEnumConverter))]
		public BillingDataCurrency? Currency { get; set; }
		[JsonProperty("ud_AddressType", NullValueHandling = NullValueHandling.Ignore)]
		[JsonConverter(typeof(StringEnumConverter))]
		public BillingDataUd_AddressType? Ud_AddressType { get; set; }
		[JsonProperty("ud_Name", NullValueHandling = NullValueHandling.Ignore)]
		public string Ud_Name { get; set; }
		[JsonProperty("ud_StreetOrAddressLine1", NullValueHandling = NullValueHandling.Ignore)]
		public string Ud_StreetOrAddressLine1 { get; set; }
		[JsonProperty("ud_BuildNoOrAddressLine2", NullValueHandling = NullValueHandling.Ignore)]
		public string Ud_BuildNoOrAddressLine2 { get; set; }
		[JsonProperty("ud_PostalCode", NullValueHandling = NullValueHandling.Ignore)]
		public string Ud_PostalCode { get; set; }
		[JsonProperty("ud_City", NullValueHandling = NullValueHandling.Ignore)]
		public string Ud_City { get; set; }
		[JsonProperty("ud_Country", NullValueHandling = NullValueHandling.Ignore)]
		[JsonConverter(typeof(StringEnumConverter))]
		public BillingDataUd_Country? Ud_Country { get; set; }
		[JsonProperty("referenceType", NullValueHandling = NullValueHandling.Ignore)]
		[JsonConverter(typeof(StringEnumConverter))]
		public BillingDataReferenceType? ReferenceType { get; set; }
		[JsonProperty("reference", NullValueHandling = NullValueHandling.Ignore)]
		public string Reference { get; set; }
		[JsonProperty("unstructuredMessage", NullValueHandling = NullValueHandling.Ignore)]
		public string UnstructuredMessage { get; set; }
		[JsonProperty("billingInfo", NullValueHandling = NullValueHandling.Ignore)]
		public string BillingInfo { get; set; }
		[JsonProperty("av1_Parameters", NullValueHandling = NullValueHandling.Ignore)]
		public string Av1_Parameters { get; set; }
		[JsonProperty("av2_Parameters", NullValueHandling = NullValueHandling.Ignore)]
		public string Av2_Parameters { get; set; }
	}
}
