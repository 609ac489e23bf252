// Web API server stand-in: error reports sent by the client (DmsSendException).
using System.Text.Json.Nodes;

namespace Server.Handlers;

public static class Errors
{
    public static void Register(Dictionary<string, Handler> map)
    {
        map.Add("SendException", SendException);
    }

    /// <summary>Params Message, StackTrace, UserId, FormName: kept in memory and logged.</summary>
    static Response SendException(Request req, Store store)
    {
        var entry = new JsonObject
        {
            ["TIME"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
            ["USER_ID"] = req.Param("UserId") ?? req.UserId,
            ["FORM_NAME"] = req.Param("FormName") ?? req.PgId,
            ["MESSAGE"] = req.Param("Message") ?? "",
            ["STACK_TRACE"] = req.Param("StackTrace") ?? "",
        };
        store.Errors.Add(entry);
        store.Log.LogError("client error #{No} from {User} in {Form}: {Message}\n{StackTrace}", store.Errors.Count,
            Store.Cell(entry, "USER_ID"), Store.Cell(entry, "FORM_NAME"), Store.Cell(entry, "MESSAGE"), Store.Cell(entry, "STACK_TRACE"));
        return Response.Ok();
    }
}
