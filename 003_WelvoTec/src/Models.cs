using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace WelvoTec
{
	/// <summary>A document sent to or returned by the API</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class Document
	{
		[JsonProperty("documentId", NullValueHandling = NullValueHandling.Ignore)]
		public string DocumentId { get; set; }
		[JsonProperty("name", NullValueHandling = NullValueHandling.Ignore)]
		public string Name { get; set; }
		[JsonProperty("docData", NullValueHandling = NullValueHandling.Ignore)]
		public byte[] DocData { get; set; }
		[JsonProperty("fileName", NullValueHandling = NullValueHandling.Ignore)]
		public string FileName { get; set; }
		[JsonProperty("fileExtension", NullValueHandling = NullValueHandling.Ignore)]
		public string FileExtension { get; set; }
		[JsonProperty("docStatus", NullValueHandling = NullValueHandling.Ignore)]
		public string DocStatus { get; set; }
		[JsonProperty("docMetadata", NullValueHandling = NullValueHandling.Ignore)]
		public DocMetadata DocMetadata { get; set; }
		[JsonProperty("pages", NullValueHandling = NullValueHandling.Ignore)]
		public ICollection<Page> Pages { get; set; }
		[JsonProperty("scanPages", NullValueHandling = NullValueHandling.Ignore)]
		public ICollection<ScanPage> ScanPages { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class DocMetadata
	{
		[JsonProperty("pageCount", NullValueHandling = NullValueHandling.Ignore)]
		public long? PageCount { get; set; }
	}

	/// <summary>A page image of a document</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class Page
	{
		[JsonProperty("pageId", NullValueHandling = NullValueHandling.Ignore)]
		public string PageId { get; set; }
		[JsonProperty("pageNumber", NullValueHandling = NullValueHandling.Ignore)]
		public int? PageNumber { get; set; }
		[JsonProperty("imageFormat", NullValueHandling = NullValueHandling.Ignore)]
		public string ImageFormat { get; set; }
		[JsonProperty("thumbnail", NullValueHandling = NullValueHandling.Ignore)]
		public byte[] Thumbnail { get; set; }
	}

	/// <summary>The barcodes found on one page</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class ScanPage
	{
		[JsonProperty("barcodes", NullValueHandling = NullValueHandling.Ignore)]
		public ICollection<ScanBarcode> Barcodes { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class ScanBarcode
	{
		[JsonProperty("barcodeData", NullValueHandling = NullValueHandling.Ignore)]
		public byte[] BarcodeData { get; set; }
	}

	/// <summary>One action of a job flow; ActionConfig holds the JSON of the action of its type</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class ValbetraAction
	{
		[JsonProperty("actionId", NullValueHandling = NullValueHandling.Ignore)]
		public Guid? ActionId { get; set; }
		[JsonProperty("actionType", NullValueHandling = NullValueHandling.Ignore)]
		[JsonConverter(typeof(StringEnumConverter))]
		public ValbetraActionActionType? ActionType { get; set; }
		[JsonProperty("actionConfig", NullValueHandling = NullValueHandling.Ignore)]
		public string ActionConfig { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class ActionFlow
	{
		[JsonProperty("actions", NullValueHandling = NullValueHandling.Ignore)]
		public HashSet<ValbetraAction> Actions { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class JobFlow
	{
		[JsonProperty("jobFlowId", NullValueHandling = NullValueHandling.Ignore)]
		public Guid? JobFlowId { get; set; }
		[JsonProperty("name", NullValueHandling = NullValueHandling.Ignore)]
		public string Name { get; set; }
		[JsonProperty("actionFlow", NullValueHandling = NullValueHandling.Ignore)]
		public ActionFlow ActionFlow { get; set; }
	}

	/// <summary>Runs a job flow on a machine for the files of a folder</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class JobFlowPlan
	{
		[JsonProperty("jobFlowPlanId", NullValueHandling = NullValueHandling.Ignore)]
		public Guid? JobFlowPlanId { get; set; }
		[JsonProperty("jobFlowId", NullValueHandling = NullValueHandling.Ignore)]
		public Guid? JobFlowId { get; set; }
		[JsonProperty("enabled", NullValueHandling = NullValueHandling.Ignore)]
		public bool? Enabled { get; set; }
		[JsonProperty("active", NullValueHandling = NullValueHandling.Ignore)]
		public bool? Active { get; set; }
		[JsonProperty("machineId", NullValueHandling = NullValueHandling.Ignore)]
		public string MachineId { get; set; }
		[JsonProperty("sourceFolder", NullValueHandling = NullValueHandling.Ignore)]
		public StorageFolder SourceFolder { get; set; }
		[JsonProperty("targetFolder", NullValueHandling = NullValueHandling.Ignore)]
		public StorageFolder TargetFolder { get; set; }
		[JsonProperty("executionTrigger", NullValueHandling = NullValueHandling.Ignore)]
		public ExecutionTrigger ExecutionTrigger { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class StorageFolder
	{
		[JsonProperty("folderName", NullValueHandling = NullValueHandling.Ignore)]
		public string FolderName { get; set; }
		[JsonProperty("storageType", NullValueHandling = NullValueHandling.Ignore)]
		[JsonConverter(typeof(StringEnumConverter))]
		public StorageFolderStorageType? StorageType { get; set; }
		[JsonProperty("host", NullValueHandling = NullValueHandling.Ignore)]
		public string Host { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class ExecutionTrigger
	{
		[JsonProperty("continues", NullValueHandling = NullValueHandling.Ignore)]
		public bool? Continues { get; set; }
		[JsonProperty("cronTrigger", NullValueHandling = NullValueHandling.Ignore)]
		public string CronTrigger { get; set; }
	}

	/// <summary>A machine that runs the job flow service; Active is its running flag, LastUpdate its last heartbeat</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class Machine
	{
		[JsonProperty("machineIdExt", NullValueHandling = NullValueHandling.Ignore)]
		public string MachineIdExt { get; set; }
		[JsonProperty("machineName", NullValueHandling = NullValueHandling.Ignore)]
		public string MachineName { get; set; }
		[JsonProperty("active", NullValueHandling = NullValueHandling.Ignore)]
		public bool? Active { get; set; }
		[JsonProperty("enabled", NullValueHandling = NullValueHandling.Ignore)]
		public bool? Enabled { get; set; }
		[JsonProperty("lastUpdate", NullValueHandling = NullValueHandling.Ignore)]
		public DateTime? LastUpdate { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class UserPreference
	{
		[JsonProperty("prefKey", NullValueHandling = NullValueHandling.Ignore)]
		public string PrefKey { get; set; }
		[JsonProperty("preferenceData", NullValueHandling = NullValueHandling.Ignore)]
		public string PreferenceData { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class CustomerBO
	{
		[JsonProperty("email", NullValueHandling = NullValueHandling.Ignore)]
		public string Email { get; set; }
		[JsonProperty("countryCode", NullValueHandling = NullValueHandling.Ignore)]
		public string CountryCode { get; set; }
	}

	/// <summary>An app of the account with its API token</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class AppToken
	{
		[JsonProperty("name", NullValueHandling = NullValueHandling.Ignore)]
		public string Name { get; set; }
		[JsonProperty("token", NullValueHandling = NullValueHandling.Ignore)]
		public string Token { get; set; }
		[JsonProperty("tenantId", NullValueHandling = NullValueHandling.Ignore)]
		public Guid TenantId { get; set; }
	}

	/// <summary>The latest package of the app</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class Package
	{
		[JsonProperty("version", NullValueHandling = NullValueHandling.Ignore)]
		public string Version { get; set; }
		[JsonProperty("url", NullValueHandling = NullValueHandling.Ignore)]
		public string Url { get; set; }
		[JsonProperty("mandatory", NullValueHandling = NullValueHandling.Ignore)]
		public bool? Mandatory { get; set; }
	}

	/// <summary>Document operations used so far against the total of the subscription</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class SubscriptionUsage
	{
		[JsonProperty("subCostCurrent", NullValueHandling = NullValueHandling.Ignore)]
		public long? SubCostCurrent { get; set; }
		[JsonProperty("subCostTotal", NullValueHandling = NullValueHandling.Ignore)]
		public long? SubCostTotal { get; set; }
	}
}
