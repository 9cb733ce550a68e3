using System;
using Newtonsoft.Json;
using ObteDor.LanveVel.Network.JsonRpc;

// The client composes a request and writes it as JSON.
string requestJson = JsonConvert.SerializeObject(new JsonRpcRequest { Id = 1, Method = "sum", Parameters = new[] { "2", "3" } });
Console.WriteLine(requestJson);

// The server reads it back and answers with a result, or with a standard error.
JsonRpcRequest request = JsonConvert.DeserializeObject<JsonRpcRequest>(requestJson);
// The response copies the request's id, 1, and its version.
Console.WriteLine(JsonConvert.SerializeObject(new JsonRpcResponse(request) { Result = 5 }));
Console.WriteLine(JsonConvert.SerializeObject(new JsonRpcResponse(request) { Error = JsonRpcError.MethodNotFound }));

// A typed answer, which the client reads back into its result type.
string typedJson = JsonConvert.SerializeObject(new JsonRpcResponse<int[]>(request) { Result = new[] { 2, 3, 5 } });
Console.WriteLine(typedJson);
// The generic type reads the result back as an int array, so this prints 2,3,5.
Console.WriteLine(string.Join(",", JsonConvert.DeserializeObject<JsonRpcResponse<int[]>>(typedJson).Result));
