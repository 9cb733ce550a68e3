namespace ObteDor.LanveVel.Network.JsonRpc
{
	/// <summary>
	/// Represents a JSON-RPC error.
	/// </summary>
	public class JsonRpcError
	{
		/// <summary>
		/// Gets or sets an integer that indicates the error type that occurred.
		/// The value must be an integer.
		/// </summary>
		[Newtonsoft.Json.JsonProperty(PropertyName = "code")]
		public int Code { get; set; }

		/// <summary>
		/// Gets or sets a string providing a short description of the error.
		/// The message should be limited to a concise single sentence.
		/// </summary>
		[Newtonsoft.Json.JsonProperty(PropertyName = "message")]
		public string Message { get; set; }

		/// <summary>
		/// Gets or sets a primitive or structured value that contains additional information about the error.
		/// The value may be omitted.
		/// The value of this member is defined by the sender.
		/// </summary>
		[Newtonsoft.Json.JsonProperty(PropertyName = "data")]
		public object Data { get; set; }

		/// <summary>
		/// Defines the JSON-RPC specification: requested method not found.
		/// </summary>
		public static JsonRpcError MethodNotFound => new JsonRpcError { Code = -32601, Message = "Method not found" };
		
		/// <summary>
		/// Defines the JSON-RPC specification: invalid parameters.
		/// </summary>
		public static JsonRpcError InvalidParameters => new JsonRpcError { Code = -32602, Message = "Invalid parameters" };

		/// <summary>
		/// Defines the JSON-RPC specification: internal error.
		/// </summary>
		public static JsonRpcError InternalError => new JsonRpcError { Code = -32603, Message = "Internal error" };

		/// <summary>
		/// Defines the JSON-RPC specification: parse error.
		/// </summary>
		public static JsonRpcError ParseError => new JsonRpcError { Code = -32700, Message = "JSON-RPC server reported a parse error in JSON request" };

		/// <summary>
		/// Defines the JSON-RPC specification: invalid request.
		/// </summary>
		public static JsonRpcError InvalidRequest => new JsonRpcError { Code = -32600, Message = "JSON-RPC server reported an invalid request" };
	}

	/// <summary>
	/// Represents a JSON-RPC message.
	/// </summary>
	public class JsonRpcMessage
	{
		/// <summary>
		/// Gets or sets the client-estabilished identifier that is non-NULL.
		/// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "id")]
        public int Id { get; set; }
        
        /// <summary>
        /// Gets or sets the JSON-RPC protocol version.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "jsonrpc")]
        public string Version { get; set; } = "2.0";
    }

    /// <summary>
    /// Represents a JSON-RPC request.
    /// </summary>
    public class JsonRpcRequest : JsonRpcMessage
    {
        /// <summary>
        /// Gets or sets a string containing the name of the method to be invoked. 
        /// </summary>
	    [Newtonsoft.Json.JsonProperty(PropertyName = "method")]
	    public string Method { get; set; }

		/// <summary>
		/// Gets or sets an array that holds the parameter values to be used in the method invocation.
		/// </summary>
	    [Newtonsoft.Json.JsonProperty(PropertyName = "params")]
	    public string[] Parameters { get; set; }
    }

	/// <summary>
	/// Represents a JSON-RPC response that does not contain data.
	/// </summary>
	public class JsonRpcResponse : JsonRpcResponseBase
	{
		/// <summary>
		/// Initializes a new instance of the JsonRpcResponse class.
		/// </summary>
		public JsonRpcResponse() : base()
		{
		}

		/// <summary>
		/// Initializes a new instances of the JsonRpcResponse class using a previous request.
		/// </summary>
		/// <param name="request">The previous request that produced this response.</param>
		public JsonRpcResponse(JsonRpcRequest request) : base(request)
		{
		}

		/// <summary>
		/// Gets or sets the result of the service requested.
		/// </summary>
		[Newtonsoft.Json.JsonProperty(PropertyName = "result", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public object Result { get; set; }
	}

	/// <summary>
	/// Represents a JSON-RPC response that contains structured data.
	/// </summary>
	/// <typeparam name="T">The type of the response.</typeparam>
	public class JsonRpcResponse<T> : JsonRpcResponseBase
	{
		/// <summary>
		/// Initializes a new instance of the JsonRpcResponse class.
		/// </summary>
		public JsonRpcResponse() : base()
		{
		}

		/// <summary>
		/// Initializes a new instances of the JsonRpcResponse class using a previous request.
		/// </summary>
		/// <param name="request">The previous request that produced this response.</param>
		public JsonRpcResponse(JsonRpcRequest request) : base(request)
		{
		}

		/// <summary>
		/// Gets or sets the result of the service requested.
		/// </summary>
		[Newtonsoft.Json.JsonProperty(PropertyName = "result", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public T Result { get; set; }
	}

	/// <summary>
	/// Represents the base class for JSON-RPC responses.
	/// </summary>
	public class JsonRpcResponseBase : JsonRpcMessage
	{
		/// <summary>
		/// Initializes an instance of the JsonRpcResponseBase class.
		/// </summary>
		public JsonRpcResponseBase() : base()
		{
		}

		/// <summary>
		/// Initializes an instance of the JsonRpcResponseBase class using a previous request.
		/// </summary>
		/// <param name="request">The previous request that produced this response.</param>
		public JsonRpcResponseBase(JsonRpcRequest request): base()
		{
			// The response takes the request's id so the client can pair the two. The request must
			// not be null, or this line throws a NullReferenceException. Id is an int, so a
			// request whose JSON has no "id" member keeps the default 0, and the response is then
			// also sent with id 0. Unlike "result" and "error", which are left out when null, "id"
			// is always written.
			Id = request.Id;
			// This overwrites the "2.0" that the JsonRpcMessage initializer set, so the response
			// echoes whatever version the request carried. A request without a "jsonrpc" member
			// keeps the "2.0" default. A request with an explicit "jsonrpc": null leaves Version
			// null, and that null is copied here and written out, because this property has no
			// NullValueHandling.Ignore.
			Version = request.Version;
		}

		/// <summary>
		/// Gets or sets a JSON-RPC Error object instance.
		/// </summary>
		[Newtonsoft.Json.JsonProperty(PropertyName = "error", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public JsonRpcError Error { get; set; }
	}
}
