/*
 * Turns the server's endpoints into typed async methods. Each client method hands its request
 * object, or a query string, to the base class. The base class builds the route from the runtime
 * class name and the calling method's name, sends the request through the shared HttpClient, and
 * returns the JSON reply as the method's result type or throws. Because the route comes from
 * CallerMemberName, each public method must call PostAsync or GetAsync directly and keep its
 * "Async" suffix, and each class name must end in "Client".
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace WelvoTec
{
	/// <summary>
	/// The send routine of all clients. A call goes to api/&lt;client&gt;/&lt;method&gt;: the class name without "Client"
	/// and the method name without "Async", both lower-cased. A call with a body is a POST of its JSON, a read
	/// without one a GET. A failed call throws ValbetraApiException&lt;ValbetraException&gt; with the server's message.
	/// </summary>
	public abstract class ValbetraClientBase
	{
		/// <summary>
		/// The base class never disposes this client, so the caller owns its lifetime. Routes are
		/// relative, so they only resolve if this client has a BaseAddress.
		/// </summary>
		private readonly HttpClient _httpClient;

		protected ValbetraClientBase(HttpClient httpClient)
		{
			_httpClient = httpClient;
		}

		/// <summary>
		/// The compiler fills method with the caller's name, e.g. "OptimizeAsync". The body is
		/// serialized as given, so a null body is sent as the JSON text null.
		/// </summary>
		protected Task<T> PostAsync<T>(object body, [CallerMemberName] string method = null)
		{
			return SendAsync<T>(HttpMethod.Post, Route(method), body);
		}

		/// <summary>
		/// The query is appended verbatim, so it must start with "?" or be null; a null query adds
		/// nothing to the route.
		/// </summary>
		protected Task<T> GetAsync<T>(string query = null, [CallerMemberName] string method = null)
		{
			return SendAsync<T>(HttpMethod.Get, Route(method) + query, null);
		}

		/// <summary>
		/// Cuts the last 6 characters of the runtime type name and the last 5 of the method name.
		/// For example, SwissQRClient with CreateSwissQrBillAsync gives
		/// "api/swissqr/createswissqrbill". A name shorter than its suffix makes Substring throw
		/// ArgumentOutOfRangeException.
		/// </summary>
		private string Route(string method)
		{
			var client = GetType().Name;
			return "api/" + client.Substring(0, client.Length - "Client".Length).ToLowerInvariant() + "/"
				+ method.Substring(0, method.Length - "Async".Length).ToLowerInvariant();
		}

		private async Task<T> SendAsync<T>(HttpMethod verb, string route, object body)
		{
			// The request is disposed only after the response body has been read and handled.
			using (var request = new HttpRequestMessage(verb, route))
			{
				// Only POST carries content; GET calls pass a null body that is never serialized.
				if (verb == HttpMethod.Post)
					request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
				using (var response = await _httpClient.SendAsync(request).ConfigureAwait(false))
				{
					// A response without content leaves text null. On success that becomes "",
					// which deserializes to the default of T, e.g. null for the object replies of
					// SaveMachineAsync.
					var text = response.Content == null ? null : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
					if (response.IsSuccessStatusCode)
						return JsonConvert.DeserializeObject<T>(text ?? "");
					ValbetraException error = null;
					// An error body that is not JSON makes the deserializer throw JsonException;
					// it is swallowed so the fallback below still runs.
					try { error = JsonConvert.DeserializeObject<ValbetraException>(text ?? ""); }
					catch (JsonException) { }
					// The fallback message is the raw body if there is one, else the reason
					// phrase. For example, a 500 with an empty body gives "Internal Server Error".
					if (error == null || error.ErrorMessage == null)
						error = new ValbetraException { ErrorMessage = string.IsNullOrEmpty(text) ? response.ReasonPhrase : text };
					// The exception carries the numeric status code and the raw body text
					// alongside the parsed error.
					throw new ValbetraApiException<ValbetraException>(error.ErrorMessage, (int)response.StatusCode, text, error, null);
				}
			}
		}
	}

	public partial class OptimizeClient : ValbetraClientBase
	{
		public OptimizeClient(HttpClient httpClient) : base(httpClient) { }
		public Task<OptimizeRes> OptimizeAsync(Optimize body) => PostAsync<OptimizeRes>(body);
	}

	public partial class MergeClient : ValbetraClientBase
	{
		public MergeClient(HttpClient httpClient) : base(httpClient) { }
		public Task<MergeRes> MergeAsync(Merge body) => PostAsync<MergeRes>(body);
	}

	public partial class ConvertClient : ValbetraClientBase
	{
		public ConvertClient(HttpClient httpClient) : base(httpClient) { }
		public Task<ConvertToPdfRes> ConvertToPdfAsync(ConvertToPdf body) => PostAsync<ConvertToPdfRes>(body);
	}

	public partial class PdfAClient : ValbetraClientBase
	{
		public PdfAClient(HttpClient httpClient) : base(httpClient) { }
		public Task<CreatePdfARes> PdfAAsync(CreatePdfA body) => PostAsync<CreatePdfARes>(body);
	}

	public partial class ConvertFromPdfClient : ValbetraClientBase
	{
		public ConvertFromPdfClient(HttpClient httpClient) : base(httpClient) { }
		public Task<ConvertFromPdfRes> ConvertFromPdfAsync(ConvertFromPdf body) => PostAsync<ConvertFromPdfRes>(body);
	}

	public partial class ExtractClient : ValbetraClientBase
	{
		public ExtractClient(HttpClient httpClient) : base(httpClient) { }
		public Task<ExtractRes> ExtractAsync(Extract body) => PostAsync<ExtractRes>(body);
	}

	public partial class ImageClient : ValbetraClientBase
	{
		public ImageClient(HttpClient httpClient) : base(httpClient) { }
		public Task<CreateImagesRes> CreateImagesAsync(CreateImages body) => PostAsync<CreateImagesRes>(body);
	}

	public partial class StampClient : ValbetraClientBase
	{
		public StampClient(HttpClient httpClient) : base(httpClient) { }
		public Task<StampRes> StampAsync(Stamp body) => PostAsync<StampRes>(body);
	}

	public partial class SplitClient : ValbetraClientBase
	{
		public SplitClient(HttpClient httpClient) : base(httpClient) { }
		public Task<SplitRes> SplitAsync(Split body) => PostAsync<SplitRes>(body);
	}

	public partial class BarcodeClient : ValbetraClientBase
	{
		public BarcodeClient(HttpClient httpClient) : base(httpClient) { }
		public Task<ReadBarcodesRes> ReadBarcodesAsync(ReadBarcodes body) => PostAsync<ReadBarcodesRes>(body);
		/// <summary>
		/// The route follows the method name, not the request type: POST
		/// api/barcode/splitbybarcode.
		/// </summary>
		public Task<SplitByBarcodeRes> SplitByBarcodeAsync(SplitByBarcodeReq body) => PostAsync<SplitByBarcodeRes>(body);
	}

	public partial class SwissQRClient : ValbetraClientBase
	{
		public SwissQRClient(HttpClient httpClient) : base(httpClient) { }
		public Task<SwissQrCreatorRes> CreateSwissQrBillAsync(SwissQrCreatorReq body) => PostAsync<SwissQrCreatorRes>(body);
	}

	public partial class JobClient : ValbetraClientBase
	{
		public JobClient(HttpClient httpClient) : base(httpClient) { }
		public Task<RunJobRes> RunJobFlowAsync(RunJobFlow body) => PostAsync<RunJobRes>(body);
		/// <summary>The job flow whose id is correlationId, or all of them when it is null.</summary>
		public Task<HashSet<JobFlow>> GetJobFlowsAsync(string correlationId) => GetAsync<HashSet<JobFlow>>(Query("correlationId", correlationId));
		/// <summary>
		/// No query is passed, so this is a plain GET to api/job/getalljobflows.
		/// </summary>
		public Task<GetJobFlowRes> GetAllJobFlowsAsync() => GetAsync<GetJobFlowRes>();
		public Task<GetJobFlowRes> GetJobFlowsByMachineAsync(string machineId) => GetAsync<GetJobFlowRes>(Query("machineId", machineId));
		public Task<SaveJobFlowRes> SaveJobFlowAsync(JobFlow body) => PostAsync<SaveJobFlowRes>(body);
		public Task<DeleteJobFlowRes> DeleteJobFlowAsync(JobFlow body) => PostAsync<DeleteJobFlowRes>(body);
		public Task<GetJobFlowPlanRes> GetAllJobFlowPlansAsync() => GetAsync<GetJobFlowPlanRes>();
		public Task<GetJobFlowPlanRes> GetJobFlowPlansByMachineAsync(string machineId) => GetAsync<GetJobFlowPlanRes>(Query("machineId", machineId));
		public Task<SaveJobFlowPlanRes> SaveJobFlowPlanAsync(JobFlowPlan body) => PostAsync<SaveJobFlowPlanRes>(body);
		public Task<DeleteJobFlowPlanRes> DeleteJobFlowPlanAsync(JobFlowPlan body) => PostAsync<DeleteJobFlowPlanRes>(body);
		public Task<GetMachineRes> GetMachinesAsync() => GetAsync<GetMachineRes>();
		/// <summary>Saves this machine with its running flag (Machine.Active).</summary>
		public Task SaveMachineAsync(Machine body) => PostAsync<object>(body);
		/// <summary>Tells the server the machine is alive; the server sets its LastUpdate.</summary>
		public Task SendHeartbeatAsync(Machine body) => PostAsync<object>(body);

		/// <summary>
		/// A null value yields no query string at all. Values are escaped, so "a b" gives
		/// "?machineId=a%20b".
		/// </summary>
		private static string Query(string name, string value) => value == null ? null : "?" + name + "=" + Uri.EscapeDataString(value);
	}

	public partial class UserClient : ValbetraClientBase
	{
		public UserClient(HttpClient httpClient) : base(httpClient) { }
		/// <summary>
		/// The UserClient reads take no parameters and go to routes such as api/user/getcustomer.
		/// </summary>
		public Task<CustomerBO> GetCustomerAsync() => GetAsync<CustomerBO>();
		public Task<List<AppToken>> GetAppsAsync() => GetAsync<List<AppToken>>();
		public Task<GetUserPrefRes> GetUserPreferenceAsync() => GetAsync<GetUserPrefRes>();
		public Task SaveUserPreferenceAsync(UserPreference body) => PostAsync<object>(body);
	}

	public partial class ManagementClient : ValbetraClientBase
	{
		public ManagementClient(HttpClient httpClient) : base(httpClient) { }
		/// <summary>
		/// A GET to api/management/getlatestpackage with no query; the result is whatever Package
		/// the server returns.
		/// </summary>
		public Task<Package> GetLatestPackageAsync() => GetAsync<Package>();
		public Task<SubscriptionUsage> GetSubscriptionUsageAsync() => GetAsync<SubscriptionUsage>();
	}
}
