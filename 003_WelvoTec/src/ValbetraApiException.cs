using System;
using Newtonsoft.Json;

namespace WelvoTec
{
	/// <summary>The error body the API answers a failed call with.</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public partial class ValbetraException
	{
		[JsonProperty("errorMessage", NullValueHandling = NullValueHandling.Ignore)]
		public string ErrorMessage { get; set; }
	}

	/// <summary>A call to the API that did not succeed.</summary>
	public partial class ValbetraApiException : Exception
	{
		public int StatusCode { get; private set; }

		public string Response { get; private set; }

		public ValbetraApiException(string message, int statusCode, string response, Exception innerException)
			: base(message, innerException)
		{
			StatusCode = statusCode;
			Response = response;
		}
	}

	/// <summary>A failed call whose answer carries an error body of type TResult.</summary>
	public partial class ValbetraApiException<TResult> : ValbetraApiException
	{
		public TResult Result { get; private set; }

		public ValbetraApiException(string message, int statusCode, string response, TResult result, Exception innerException)
			: base(message, statusCode, response, innerException)
		{
			Result = result;
		}
	}
}
