using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace WelvoTec
{
	/// <summary>Version</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum BillingDataVersion
	{
		[System.Runtime.Serialization.EnumMember(Value = @"v20")]
		V20 = 0,
		[System.Runtime.Serialization.EnumMember(Value = @"0200")]
		Item0200 = 1,
	}
}
