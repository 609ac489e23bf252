// Web API server stand-in: the request/response envelope of README "Client ↔ server envelope".
using System.Reflection;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Server;

public delegate Response Handler(Request req, Store store);

/// <summary>One call of the client: the JSON body (or the "request" part of a multipart upload).</summary>
public class Request
{
    public string WebApi;
    public string ProcId;
    public string ProcName;
    public string PgId;
    public string UserId = "";
    public string Language = "";
    public JsonObject Params = new JsonObject();
    public JsonObject Headers = new JsonObject();
    public IFormFileCollection Files;

    public static async Task<Request> ReadAsync(HttpRequest http)
    {
        string json;
        IFormFileCollection files = null;
        if (http.HasFormContentType)
        {
            var form = await http.ReadFormAsync();
            files = form.Files;
            var part = form.Files.GetFile("request");
            if (part != null)
            {
                using var reader = new StreamReader(part.OpenReadStream());
                json = await reader.ReadToEndAsync();
            }
            else
            {
                json = form["request"].ToString();
            }
        }
        else
        {
            using var reader = new StreamReader(http.Body);
            json = await reader.ReadToEndAsync();
        }

        var body = string.IsNullOrWhiteSpace(json) ? new JsonObject() : JsonNode.Parse(json) as JsonObject;
        if (body == null) throw new JsonException("the request body is not a JSON object");
        return new Request
        {
            ProcId = Text(body["ProcId"]),
            ProcName = Text(body["ProcName"]),
            PgId = Text(body["PgId"]),
            UserId = Text(body["UserId"]) ?? "",
            Language = Text(body["Language"]) ?? "",
            Params = body["Params"] as JsonObject ?? new JsonObject(),
            Headers = body["Headers"] as JsonObject ?? new JsonObject(),
            Files = files,
        };
    }

    /// <summary>A parameter as a string (null when absent; numbers and booleans as their JSON text).</summary>
    public string Param(string key) => Text(Params[key]);

    public static string Text(JsonNode node)
    {
        if (node == null) return null;
        if (node is JsonValue v && v.TryGetValue<string>(out var s)) return s;
        return node.ToJsonString();
    }
}

/// <summary>The answer: Result, MessageId, MessageArgs, Data (or a file for downloads).</summary>
public class Response
{
    public bool Result = true;
    public string MessageId = "";
    public List<string> MessageArgs = new List<string>();
    public JsonObject Data = new JsonObject();
    public byte[] FileBytes;

    public static Response Ok(JsonObject data = null) => new Response { Data = data ?? new JsonObject() };

    /// <summary>Handled, with a message for the client (I… info, Q… question, E…/C… error).</summary>
    public static Response Message(string id, params string[] args) =>
        new Response { MessageId = id, MessageArgs = args.ToList() };

    /// <summary>The server could not process the call.</summary>
    public static Response Fail(string id, params string[] args) =>
        new Response { Result = false, MessageId = id, MessageArgs = args.ToList() };
}

public static class Envelope
{
    public static readonly JsonSerializerOptions Json = new JsonSerializerOptions
    {
        Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
    };

    public static IResult Write(Response res, int status)
    {
        if (res.FileBytes != null)
        {
            return Results.Bytes(res.FileBytes, "application/octet-stream");
        }
        var args = new JsonArray();
        foreach (var a in res.MessageArgs) args.Add(a);
        var body = new JsonObject
        {
            ["Result"] = res.Result,
            ["MessageId"] = res.MessageId ?? "",
            ["MessageArgs"] = args,
            ["Data"] = res.Data ?? new JsonObject(),
        };
        return Results.Text(body.ToJsonString(Json), "application/json; charset=utf-8", null, status);
    }
}

/// <summary>Collects the handlers: every class in namespace Server.Handlers with
/// <c>public static void Register(Dictionary&lt;string, Handler&gt; map)</c> adds its WebAPI values
/// ("WebAPI", or "WebAPI/ProcId" for a handler of one ProcId of a WebAPI that several screens share).</summary>
public static class Dispatcher
{
    public static Dictionary<string, Handler> Collect()
    {
        var map = new Dictionary<string, Handler>();
        foreach (var type in Assembly.GetExecutingAssembly().GetTypes()
                     .Where(t => t.Namespace == "Server.Handlers").OrderBy(t => t.FullName))
        {
            var register = type.GetMethod("Register", BindingFlags.Public | BindingFlags.Static,
                new[] { typeof(Dictionary<string, Handler>) });
            register?.Invoke(null, new object[] { map });
        }
        return map;
    }
}
