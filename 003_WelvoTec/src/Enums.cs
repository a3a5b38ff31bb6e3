namespace WelvoTec
{
	/// <summary>The kind of an action. The names differ in case and in wording between the parts of the app, so each
	/// has its own value and its own exact name on the wire; the lower-case name of a kind comes first.</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum ValbetraActionActionType
	{
		[System.Runtime.Serialization.EnumMember(Value = @"optimize")]
		optimize = 0,
		[System.Runtime.Serialization.EnumMember(Value = @"Optimize")]
		Optimize = 1,
		[System.Runtime.Serialization.EnumMember(Value = @"convertToPdf")]
		convertToPdf = 2,
		[System.Runtime.Serialization.EnumMember(Value = @"ConvertToPdf")]
		ConvertToPdf = 3,
		[System.Runtime.Serialization.EnumMember(Value = @"ConvertImageToPDF")]
		ConvertImageToPDF = 4,
		[System.Runtime.Serialization.EnumMember(Value = @"convertFromPdf")]
		convertFromPdf = 5,
		[System.Runtime.Serialization.EnumMember(Value = @"ConvertFromPdf")]
		ConvertFromPdf = 6,
		[System.Runtime.Serialization.EnumMember(Value = @"ocr")]
		ocr = 7,
		[System.Runtime.Serialization.EnumMember(Value = @"OcrDocument")]
		OcrDocument = 8,
		[System.Runtime.Serialization.EnumMember(Value = @"OcrAsync")]
		OcrAsync = 9,
		[System.Runtime.Serialization.EnumMember(Value = @"OcrPdf")]
		OcrPdf = 10,
		[System.Runtime.Serialization.EnumMember(Value = @"pdfA")]
		pdfA = 11,
		[System.Runtime.Serialization.EnumMember(Value = @"PdfA")]
		PdfA = 12,
		[System.Runtime.Serialization.EnumMember(Value = @"ConvertPdfToPDFA")]
		ConvertPdfToPDFA = 13,
		[System.Runtime.Serialization.EnumMember(Value = @"extract")]
		extract = 14,
		[System.Runtime.Serialization.EnumMember(Value = @"Extract")]
		Extract = 15,
		[System.Runtime.Serialization.EnumMember(Value = @"PDFExtract")]
		PDFExtract = 16,
		[System.Runtime.Serialization.EnumMember(Value = @"ExtractText")]
		ExtractText = 17,
		[System.Runtime.Serialization.EnumMember(Value = @"ExtractRange")]
		ExtractRange = 18,
		[System.Runtime.Serialization.EnumMember(Value = @"stamp")]
		stamp = 19,
		[System.Runtime.Serialization.EnumMember(Value = @"Stamp")]
		Stamp = 20,
		[System.Runtime.Serialization.EnumMember(Value = @"StampDocument")]
		StampDocument = 21,
		[System.Runtime.Serialization.EnumMember(Value = @"StampPdf")]
		StampPdf = 22,
		[System.Runtime.Serialization.EnumMember(Value = @"image")]
		image = 23,
		[System.Runtime.Serialization.EnumMember(Value = @"Image")]
		Image = 24,
		[System.Runtime.Serialization.EnumMember(Value = @"ToImage")]
		ToImage = 25,
		[System.Runtime.Serialization.EnumMember(Value = @"CreateImage")]
		CreateImage = 26,
		[System.Runtime.Serialization.EnumMember(Value = @"CreateImages")]
		CreateImages = 27,
		[System.Runtime.Serialization.EnumMember(Value = @"GeneratePdfImage")]
		GeneratePdfImage = 28,
		[System.Runtime.Serialization.EnumMember(Value = @"Thumbnail")]
		Thumbnail = 29,
		[System.Runtime.Serialization.EnumMember(Value = @"split")]
		split = 30,
		[System.Runtime.Serialization.EnumMember(Value = @"Split")]
		Split = 31,
		[System.Runtime.Serialization.EnumMember(Value = @"SplitPdfAtPage")]
		SplitPdfAtPage = 32,
		[System.Runtime.Serialization.EnumMember(Value = @"SplitRange")]
		SplitRange = 33,
		[System.Runtime.Serialization.EnumMember(Value = @"merge")]
		merge = 34,
		[System.Runtime.Serialization.EnumMember(Value = @"Merge")]
		Merge = 35,
		[System.Runtime.Serialization.EnumMember(Value = @"PdfMergeByFilesEx")]
		PdfMergeByFilesEx = 36,
		[System.Runtime.Serialization.EnumMember(Value = @"readBarcode")]
		readBarcode = 37,
		[System.Runtime.Serialization.EnumMember(Value = @"ReadBarcode")]
		ReadBarcode = 38,
		[System.Runtime.Serialization.EnumMember(Value = @"Barcode")]
		Barcode = 39,
		[System.Runtime.Serialization.EnumMember(Value = @"BarCode")]
		BarCode = 40,
		[System.Runtime.Serialization.EnumMember(Value = @"ExtractAllPageBarcodes")]
		ExtractAllPageBarcodes = 41,
		[System.Runtime.Serialization.EnumMember(Value = @"splitByBarcode")]
		splitByBarcode = 42,
		[System.Runtime.Serialization.EnumMember(Value = @"SplitByBarcode")]
		SplitByBarcode = 43,
		[System.Runtime.Serialization.EnumMember(Value = @"SplitByBarCode")]
		SplitByBarCode = 44,
		[System.Runtime.Serialization.EnumMember(Value = @"swissQrCreator")]
		swissQrCreator = 45,
		[System.Runtime.Serialization.EnumMember(Value = @"swissQrCode")]
		swissQrCode = 46,
		[System.Runtime.Serialization.EnumMember(Value = @"SwissQRBill")]
		SwissQRBill = 47,
		[System.Runtime.Serialization.EnumMember(Value = @"SwissQrBill")]
		SwissQrBill = 48,
		[System.Runtime.Serialization.EnumMember(Value = @"jobFlow")]
		jobFlow = 49,
		[System.Runtime.Serialization.EnumMember(Value = @"Workflow")]
		Workflow = 50,
		[System.Runtime.Serialization.EnumMember(Value = @"ExecuteJobFlow")]
		ExecuteJobFlow = 51,
		[System.Runtime.Serialization.EnumMember(Value = @"Unknown")]
		Unknown = 52,
	}

	/// <summary>The optimization profile</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum OptimizeActionProfile
	{
		[System.Runtime.Serialization.EnumMember(Value = @"default")]
		Default = 0,
		[System.Runtime.Serialization.EnumMember(Value = @"web")]
		web = 1,
		[System.Runtime.Serialization.EnumMember(Value = @"print")]
		print = 2,
		[System.Runtime.Serialization.EnumMember(Value = @"max")]
		max = 3,
		[System.Runtime.Serialization.EnumMember(Value = @"optimizeAction_Max")]
		OptimizeAction_Max = 4,
		[System.Runtime.Serialization.EnumMember(Value = @"optimizeAction_Print")]
		OptimizeAction_Print = 5,
	}

	/// <summary>The compression of the created images</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum ImageActionCompression
	{
		[System.Runtime.Serialization.EnumMember(Value = @"none")]
		None = 0,
		[System.Runtime.Serialization.EnumMember(Value = @"lzw")]
		Lzw = 1,
		[System.Runtime.Serialization.EnumMember(Value = @"jPEG2000")]
		JPEG2000 = 2,
	}

	/// <summary>The format of the created images</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum ImageActionImageExtension
	{
		[System.Runtime.Serialization.EnumMember(Value = @"png")]
		Png = 0,
		[System.Runtime.Serialization.EnumMember(Value = @"jpeg")]
		Jpeg = 1,
		[System.Runtime.Serialization.EnumMember(Value = @"gif")]
		Gif = 2,
		[System.Runtime.Serialization.EnumMember(Value = @"tiff")]
		Tiff = 3,
		[System.Runtime.Serialization.EnumMember(Value = @"bmp")]
		Bmp = 4,
		[System.Runtime.Serialization.EnumMember(Value = @"svg")]
		Svg = 5,
	}

	/// <summary>Horizontal alignment of the stamp</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum StampActionAlignX
	{
		[System.Runtime.Serialization.EnumMember(Value = @"left")]
		Left = 0,
		[System.Runtime.Serialization.EnumMember(Value = @"center")]
		Center = 1,
		[System.Runtime.Serialization.EnumMember(Value = @"right")]
		Right = 2,
	}

	/// <summary>Vertical alignment of the stamp</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum StampActionAlignY
	{
		[System.Runtime.Serialization.EnumMember(Value = @"top")]
		Top = 0,
		[System.Runtime.Serialization.EnumMember(Value = @"middle")]
		Middle = 1,
		[System.Runtime.Serialization.EnumMember(Value = @"bottom")]
		Bottom = 2,
	}

	/// <summary>Horizontal alignment of the text</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum TextAlignX
	{
		[System.Runtime.Serialization.EnumMember(Value = @"left")]
		Left = 0,
		[System.Runtime.Serialization.EnumMember(Value = @"center")]
		Center = 1,
		[System.Runtime.Serialization.EnumMember(Value = @"right")]
		Right = 2,
	}

	/// <summary>Vertical alignment of the text</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum TextAlignY
	{
		[System.Runtime.Serialization.EnumMember(Value = @"top")]
		Top = 0,
		[System.Runtime.Serialization.EnumMember(Value = @"middle")]
		Middle = 1,
		[System.Runtime.Serialization.EnumMember(Value = @"bottom")]
		Bottom = 2,
	}

	/// <summary>The PDF/A conformance level</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum PdfAActionCompliance
	{
		[System.Runtime.Serialization.EnumMember(Value = @"pdfA1b")]
		PdfA1b = 0,
		[System.Runtime.Serialization.EnumMember(Value = @"pdfA2b")]
		PdfA2b = 1,
		[System.Runtime.Serialization.EnumMember(Value = @"pdfA2u")]
		PdfA2u = 2,
		[System.Runtime.Serialization.EnumMember(Value = @"pdfA3b")]
		PdfA3b = 3,
		[System.Runtime.Serialization.EnumMember(Value = @"pdfA3u")]
		PdfA3u = 4,
	}

	/// <summary>The output intent colour profile</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum PdfAActionOutputIntentProfile
	{
		[System.Runtime.Serialization.EnumMember(Value = @"sRgb")]
		SRgb = 0,
		[System.Runtime.Serialization.EnumMember(Value = @"coatedFogra39")]
		CoatedFogra39 = 1,
		[System.Runtime.Serialization.EnumMember(Value = @"grayGamma22")]
		GrayGamma22 = 2,
	}

	/// <summary>How the barcode text is matched</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum SplitByBarcodeActionBarcodeFilter
	{
		[System.Runtime.Serialization.EnumMember(Value = @"all")]
		All = 0,
		[System.Runtime.Serialization.EnumMember(Value = @"startsWith")]
		StartsWith = 1,
		[System.Runtime.Serialization.EnumMember(Value = @"equals")]
		Equals = 2,
		[System.Runtime.Serialization.EnumMember(Value = @"contains")]
		Contains = 3,
	}

	/// <summary>The barcode type that separates the documents</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum SplitByBarcodeActionBarcodeType
	{
		[System.Runtime.Serialization.EnumMember(Value = @"all")]
		All = 0,
		[System.Runtime.Serialization.EnumMember(Value = @"code39")]
		Code39 = 1,
		[System.Runtime.Serialization.EnumMember(Value = @"code128")]
		Code128 = 2,
		[System.Runtime.Serialization.EnumMember(Value = @"ean13")]
		Ean13 = 3,
		[System.Runtime.Serialization.EnumMember(Value = @"qrCode")]
		QrCode = 4,
		[System.Runtime.Serialization.EnumMember(Value = @"dataMatrix")]
		DataMatrix = 5,
	}

	/// <summary>What happens to the separator page</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum SplitByBarcodeActionSplitBarcodePage
	{
		[System.Runtime.Serialization.EnumMember(Value = @"remove")]
		Remove = 0,
		[System.Runtime.Serialization.EnumMember(Value = @"keepOnPreviousDocument")]
		KeepOnPreviousDocument = 1,
		[System.Runtime.Serialization.EnumMember(Value = @"keepOnNextDocument")]
		KeepOnNextDocument = 2,
	}

	/// <summary>The separator line above the payment part</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum SwissQrCreatorActionSeperatorLine
	{
		[System.Runtime.Serialization.EnumMember(Value = @"none")]
		None = 0,
		[System.Runtime.Serialization.EnumMember(Value = @"line")]
		Line = 1,
		[System.Runtime.Serialization.EnumMember(Value = @"lineWithScissors")]
		LineWithScissors = 2,
	}

	/// <summary>Barcode types to read</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum BarcodeTypes
	{
		[System.Runtime.Serialization.EnumMember(Value = @"code39")]
		Code39 = 0,
		[System.Runtime.Serialization.EnumMember(Value = @"code128")]
		Code128 = 1,
		[System.Runtime.Serialization.EnumMember(Value = @"ean13")]
		Ean13 = 2,
		[System.Runtime.Serialization.EnumMember(Value = @"pdf417")]
		Pdf417 = 3,
		[System.Runtime.Serialization.EnumMember(Value = @"qrCode")]
		QrCode = 4,
		[System.Runtime.Serialization.EnumMember(Value = @"dataMatrix")]
		DataMatrix = 5,
	}

	/// <summary>Where a folder lives</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum StorageFolderStorageType
	{
		[System.Runtime.Serialization.EnumMember(Value = @"local")]
		Local = 0,
	}

	/// <summary>How a client signs in</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum AuthType
	{
		[System.Runtime.Serialization.EnumMember(Value = @"apiToken")]
		ApiToken = 0,
	}

	/// <summary>Coding type</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum BillingDataCodingType
	{
		[System.Runtime.Serialization.EnumMember(Value = @"1")]
		Item1 = 0,
	}

	/// <summary>Creditor address type</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum BillingDataCr_AddressType
	{
		[System.Runtime.Serialization.EnumMember(Value = @"s")]
		S = 0,
		[System.Runtime.Serialization.EnumMember(Value = @"k")]
		K = 1,
		[System.Runtime.Serialization.EnumMember(Value = @"regularStructured")]
		RegularStructured = 2,
	}
}
