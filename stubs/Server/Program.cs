// Web API server stand-in: start-up, routing of POST /api/{webApi} to the handlers.
using Server;

var builder = WebApplication.CreateBuilder(args);
builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
if (string.IsNullOrEmpty(builder.Configuration["urls"]))
{
    builder.WebHost.UseUrls("http://127.0.0.1:5180");
}

var app = builder.Build();
var store = Store.Load(Path.Combine(AppContext.BaseDirectory, "data"), app.Logger);
var handlers = Dispatcher.Collect();
app.Logger.LogInformation("{Count} WebAPI handlers registered", handlers.Count);

app.MapPost("/api/{webApi}", async (string webApi, HttpRequest http) =>
{
    Request req;
    try
    {
        req = await Request.ReadAsync(http);
    }
    catch (Exception ex)
    {
        app.Logger.LogWarning("{WebApi}: unreadable request: {Error}", webApi, ex.Message);
        return Envelope.Write(Response.Fail("E0210", ex.Message), 400);
    }
    req.WebApi = webApi;

    // a handler registered for "WebAPI/ProcId" answers that ProcId; the one for the WebAPI the rest
    if (!handlers.TryGetValue(webApi + "/" + req.ProcId, out var handler) && !handlers.TryGetValue(webApi, out handler))
    {
        app.Logger.LogWarning("{WebApi}: no handler", webApi);
        return Envelope.Write(Response.Fail("E0210", webApi), 200);
    }

    try
    {
        Response res;
        lock (store)
        {
            res = handler(req, store);
        }
        return Envelope.Write(res, 200);
    }
    catch (Exception ex)
    {
        app.Logger.LogError(ex, "{WebApi}/{ProcId} failed", webApi, req.ProcId);
        return Envelope.Write(Response.Fail("E0210", ex.Message), 500);
    }
});

// record thumbnails (Digest-protected JPEGs, server-api.md §17.2)
app.MapGet("/img/{**path}", (string path, HttpRequest http) => Server.Handlers.Thumbnails.Get(path, http, store));

app.Run();
