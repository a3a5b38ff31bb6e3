using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace WelvoTec
{
	/// <summary>The answer of a document operation, with the usage after it</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class UsageRes
	{
		[JsonProperty("subscriptionUsage", NullValueHandling = NullValueHandling.Ignore)]
		public SubscriptionUsage SubscriptionUsage { get; set; }
	}

	/// <summary>The answer of an operation that returns one document</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class DocumentRes : UsageRes
	{
		[JsonProperty("document", NullValueHandling = NullValueHandling.Ignore)]
		public Document Document { get; set; }
	}

	public partial class OptimizeRes : DocumentRes { }

	public partial class MergeRes : DocumentRes { }

	public partial class ConvertToPdfRes : DocumentRes { }

	public partial class CreatePdfARes : DocumentRes { }

	public partial class ConvertFromPdfRes : DocumentRes { }

	public partial class ExtractRes : DocumentRes { }

	public partial class CreateImagesRes : DocumentRes { }

	public partial class StampRes : DocumentRes { }

	public partial class SwissQrCreatorRes : DocumentRes { }

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class SplitRes : UsageRes
	{
		[JsonProperty("documents", NullValueHandling = NullValueHandling.Ignore)]
		public HashSet<Document> Documents { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class SplitByBarcodeRes : UsageRes
	{
		[JsonProperty("splittedDocuments", NullValueHandling = NullValueHandling.Ignore)]
		public HashSet<Document> SplittedDocuments { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class ReadBarcodesRes : UsageRes
	{
		[JsonProperty("barcodes", NullValueHandling = NullValueHandling.Ignore)]
		public ICollection<ScanBarcode> Barcodes { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class RunJobRes : UsageRes
	{
		[JsonProperty("documents", NullValueHandling = NullValueHandling.Ignore)]
		public ICollection<Document> Documents { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class GetJobFlowRes
	{
		[JsonProperty("jobFlows", NullValueHandling = NullValueHandling.Ignore)]
		public HashSet<JobFlow> JobFlows { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class GetJobFlowPlanRes
	{
		[JsonProperty("jobFlowPlans", NullValueHandling = NullValueHandling.Ignore)]
		public HashSet<JobFlowPlan> JobFlowPlans { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class GetMachineRes
	{
		[JsonProperty("machines", NullValueHandling = NullValueHandling.Ignore)]
		public List<Machine> Machines { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class GetUserPrefRes
	{
		[JsonProperty("userPreferences", NullValueHandling = NullValueHandling.Ignore)]
		public List<UserPreference> UserPreferences { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class SaveJobFlowRes
	{
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class SaveJobFlowPlanRes
	{
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class DeleteJobFlowRes
	{
		[JsonProperty("success", NullValueHandling = NullValueHandling.Ignore)]
		public bool? Success { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class DeleteJobFlowPlanRes
	{
		[JsonProperty("success", NullValueHandling = NullValueHandling.Ignore)]
		public bool? Success { get; set; }
	}
}
