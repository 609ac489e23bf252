// Web API server stand-in: exclusive-editing locks (排他): take, take in bulk, release.
using System.Text.Json.Nodes;

namespace Server.Handlers;

public static class Haita
{
    /// <summary>Message id for a lock held by another user.</summary>
    public const string E_LOCKED = "E0121";

    /// <summary>Held locks: (HAITA_KBN, KEY1, KEY2, KEY3) → holder.</summary>
    static readonly Dictionary<(string, string, string, string), (string UserId, string UserName)> locks = new();

    public static void Register(Dictionary<string, Handler> map)
    {
        map.Add("HaitaLock", Lock);
        map.Add("HaitaRelease", Release);
    }

    /// <summary>The requested locks: Params HaitaList (rows HAITA_KBN, KEY1..3), or HAITA_KBN with KEYS.</summary>
    static List<(string, string, string, string)> Requested(Request req)
    {
        var list = new List<(string, string, string, string)>();
        if (req.Params["HaitaList"] is JsonArray rows)
        {
            foreach (var row in rows.OfType<JsonObject>())
                list.Add((Store.Cell(row, "HAITA_KBN"), Store.Cell(row, "KEY1"), Store.Cell(row, "KEY2"), Store.Cell(row, "KEY3")));
            return list;
        }
        var keys = (req.Params["KEYS"] as JsonArray ?? new JsonArray()).Select(k => Request.Text(k) ?? "").ToList();
        while (keys.Count < 3) keys.Add("");
        list.Add((req.Param("HAITA_KBN") ?? "", keys[0], keys[1], keys[2]));
        return list;
    }

    /// <summary>Takes every free lock (or one the caller already holds); answers the holders of all.</summary>
    static Response Lock(Request req, Store store)
    {
        var name = store.UserName(req.UserId);
        var answer = new JsonArray();
        string otherHolder = null;
        foreach (var key in Requested(req))
        {
            if (!locks.TryGetValue(key, out var holder))
            {
                holder = (req.UserId, name);
                locks[key] = holder;
            }
            if (holder.UserId != req.UserId) otherHolder ??= holder.UserName;
            answer.Add(new JsonObject
            {
                ["HAITA_KBN"] = key.Item1, ["KEY1"] = key.Item2, ["KEY2"] = key.Item3, ["KEY3"] = key.Item4,
                ["USER_ID"] = holder.UserId, ["USER_NAME"] = holder.UserName,
            });
        }
        var res = otherHolder == null ? Response.Ok() : Response.Message(E_LOCKED, otherHolder);
        res.Data["HaitaList"] = answer;
        return res;
    }

    /// <summary>Takes locks of one kind on the keys for the caller, as HaitaLock does; answers the holder of each key.</summary>
    public static Dictionary<string, (string Id, string Name)> Take(Request req, Store store, string kind, IEnumerable<string> keys)
    {
        var list = new JsonArray();
        foreach (var key in keys) list.Add(new JsonObject { ["HAITA_KBN"] = kind, ["KEY1"] = key });
        var res = Lock(new Request { WebApi = "HaitaLock", UserId = req.UserId, Language = req.Language, Params = new JsonObject { ["HaitaList"] = list } }, store);
        var holders = new Dictionary<string, (string, string)>();
        foreach (var h in ((JsonArray)res.Data["HaitaList"]).OfType<JsonObject>())
            holders[Store.Cell(h, "KEY1")] = (Store.Cell(h, "USER_ID"), Store.Cell(h, "USER_NAME"));
        return holders;
    }

    /// <summary>Releases the requested locks that the caller holds.</summary>
    static Response Release(Request req, Store store)
    {
        foreach (var key in Requested(req))
        {
            if (locks.TryGetValue(key, out var holder) && holder.UserId == req.UserId) locks.Remove(key);
        }
        return Response.Ok();
    }
}
