// Web API server stand-in: start-up calls (connection check, settings/labels/messages/options, language list).
using System.Text.Json.Nodes;

namespace Server.Handlers;

public static class Startup
{
    /// <summary>Settings copied from systems.json into the DOWNLOAD_OPTIONS answer.</summary>
    static readonly string[] SystemKeys =
    {
        "systems", "systemname", "httptimeout", "httpfilesize", "clientversion", "manualrecordid",
        "testenvFlg", "testenvColor", "approvalRequestUpdateInterval", "thumbnailcertification",
    };

    public static void Register(Dictionary<string, Handler> map)
    {
        map.Add("CHECK_CONNECT", (req, store) => Response.Ok());
        map.Add("DOWNLOAD_OPTIONS", DownloadOptions);
        map.Add("G0001_Login", LanguageList);
        map.Add("S0013", LanguageList);
        map.Add("ExecInitData", ExecInitData);
    }

    static Response DownloadOptions(Request req, Store store)
    {
        var data = new JsonObject();
        foreach (var key in SystemKeys) data[key] = store.System(key);
        data["labels"] = store.LabelTable(req.Language);
        data["messages"] = store.MessageTable(req.Language);
        var options = new JsonArray();
        foreach (var o in store.Options)
            options.Add(new JsonObject { ["OPTION_NAME"] = Store.Cell(o, "OPTION_NAME"), ["OPTION_VALUE"] = Store.Cell(o, "OPTION_VALUE") });
        data["options"] = options;
        return Response.Ok(data);
    }

    static Response LanguageList(Request req, Store store)
    {
        var list = new JsonArray();
        foreach (var l in store.Languages)
            list.Add(new JsonObject { ["KUBUN_VALUE"] = Store.Cell(l, "KUBUN_VALUE"), ["KUBUN_NAME"] = Store.Cell(l, "KUBUN_NAME") });
        return Response.Ok(new JsonObject { ["LangList"] = list });
    }

    static Response ExecInitData(Request req, Store store) => Response.Ok(new JsonObject
    {
        ["labels"] = store.LabelTable(req.Language),
        ["messages"] = store.MessageTable(req.Language),
        ["manualrecordid"] = store.System("manualrecordid"),
    });
}
