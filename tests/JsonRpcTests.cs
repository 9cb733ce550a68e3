namespace ObteDor.LanveVel.Network.JsonRpc.Tests
{
	using Newtonsoft.Json;
	using Newtonsoft.Json.Linq;
	using Xunit;

	/// <summary>
	/// Tests the JSON-RPC messages as a caller writes and reads them with JsonConvert.
	/// </summary>
	public class JsonRpcTests
	{
		/// <summary>
		/// A request is written as JSON-RPC 2.0 and read back.
		/// </summary>
		[Fact]
		public void RequestIsWrittenAndReadBack()
		{
			var json = JObject.Parse(JsonConvert.SerializeObject(new JsonRpcRequest { Id = 7, Method = "sum", Parameters = new[] { "1", "2" } }));
			Assert.Equal("2.0", (string)json["jsonrpc"]);
			Assert.Equal(7, (int)json["id"]);
			Assert.Equal("sum", (string)json["method"]);
			// The Parameters property is written under the key params.
			Assert.Equal(new[] { "1", "2" }, json["params"].ToObject<string[]>());

			var request = JsonConvert.DeserializeObject<JsonRpcRequest>("{\"jsonrpc\":\"2.0\",\"id\":3,\"method\":\"echo\",\"params\":[\"a\"]}");
			Assert.Equal(3, request.Id);
			Assert.Equal("echo", request.Method);
			Assert.Equal(new[] { "a" }, request.Parameters);
		}

		/// <summary>
		/// A response made from a request carries its id and version, its result and no error.
		/// </summary>
		[Fact]
		public void ResultResponseCarriesRequestIdAndVersion()
		{
			// A version other than 2.0 shows that the response copies the request's version rather
			// than writing a fixed one.
			var request = new JsonRpcRequest { Id = 9, Version = "2.1", Method = "sum" };
			var json = JObject.Parse(JsonConvert.SerializeObject(new JsonRpcResponse(request) { Result = 3 }));
			Assert.Equal(9, (int)json["id"]);
			Assert.Equal("2.1", (string)json["jsonrpc"]);
			Assert.Equal(3, (int)json["result"]);
			// A null error is left out of the JSON, not written as null.
			Assert.False(json.ContainsKey("error"));
		}

		/// <summary>
		/// A typed response is read back into its result type.
		/// </summary>
		[Fact]
		public void TypedResultIsReadBack()
		{
			var response = JsonConvert.DeserializeObject<JsonRpcResponse<int[]>>("{\"jsonrpc\":\"2.0\",\"id\":4,\"result\":[1,2,3]}");
			Assert.Equal(4, response.Id);
			Assert.Equal(new[] { 1, 2, 3 }, response.Result);
			// The JSON has no error key, so Error stays null.
			Assert.Null(response.Error);
		}

		/// <summary>
		/// An error response writes the error's code, message and data, and no result; structured data is read back.
		/// </summary>
		[Fact]
		public void ErrorResponseHasErrorAndNoResult()
		{
			var error = JsonRpcError.InvalidParameters;
			// InvalidParameters returns a new object, so setting data here leaves later reads of
			// it without data.
			error.Data = "expected two numbers";
			var json = JObject.Parse(JsonConvert.SerializeObject(new JsonRpcResponse(new JsonRpcRequest { Id = 5 }) { Error = error }));
			Assert.Equal(-32602, (int)json["error"]["code"]);
			Assert.Equal("Invalid parameters", (string)json["error"]["message"]);
			Assert.Equal("expected two numbers", (string)json["error"]["data"]);
			Assert.False(json.ContainsKey("result"));

			var read = JsonConvert.DeserializeObject<JsonRpcResponse>("{\"jsonrpc\":\"2.0\",\"id\":5,\"error\":{\"code\":-32602,\"message\":\"Invalid parameters\",\"data\":{\"field\":\"a\"}}}");
			// Object data comes back as a JObject, so the test casts it to reach a field.
			Assert.Equal("a", (string)((JObject)read.Error.Data)["field"]);
		}

		/// <summary>
		/// The standard errors carry the specification's codes, and each read is a new object.
		/// </summary>
		[Fact]
		public void StandardErrorsHaveSpecCodesAndAreFresh()
		{
			Assert.Equal(-32700, JsonRpcError.ParseError.Code);
			Assert.Equal(-32600, JsonRpcError.InvalidRequest.Code);
			Assert.Equal(-32601, JsonRpcError.MethodNotFound.Code);
			Assert.Equal(-32602, JsonRpcError.InvalidParameters.Code);
			Assert.Equal(-32603, JsonRpcError.InternalError.Code);

			// Standard errors are made new on each read, so this change is lost and the next read
			// still has null data.
			JsonRpcError.InternalError.Data = "changed";
			Assert.Null(JsonRpcError.InternalError.Data);
			Assert.NotSame(JsonRpcError.MethodNotFound, JsonRpcError.MethodNotFound);
		}
	}
}
