using System;
using System.Net.Http;

namespace WelvoTec
{
	/// <summary>
	/// The API connection of the process: one HttpClient with the API address and the token header, and the
	/// clients over it. Init runs before the first call and again when the address or the token changes.
	/// </summary>
	public partial class Valbetra
	{
		/// <summary>The request header that carries the API token.</summary>
		public const string TokenHeader = "X-Api-Token";

		public static Valbetra Instance { get; } = new Valbetra();

		public HttpClient HttpClient { get; private set; }

		public UserClient UserClient { get; private set; }

		public JobClient JobClient { get; private set; }

		public ManagementClient ManagementClient { get; private set; }

		public void Init(string apiUri, string apiToken)
		{
			var client = new HttpClient { BaseAddress = new Uri(apiUri.EndsWith("/") ? apiUri : apiUri + "/") };
			client.DefaultRequestHeaders.Add(TokenHeader, apiToken);
			HttpClient = client;
			UserClient = new UserClient(client);
			JobClient = new JobClient(client);
			ManagementClient = new ManagementClient(client);
		}
	}
}
