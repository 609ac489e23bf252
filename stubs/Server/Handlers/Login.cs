// Web API server stand-in: authentication by password or login ticket, with the licence part that always refuses.
using System.Security.Cryptography;
using System.Text.Json.Nodes;

namespace Server.Handlers;

public static class Login
{
    /// <summary>Message id for an unknown user, a retired user, a wrong password or ticket.</summary>
    public const string E_LOGIN = "E0200";

    public static void Register(Dictionary<string, Handler> map)
    {
        map.Add("Authenticate", Authenticate);
        map.Add("AuthenticateTicket", AuthenticateTicket);
    }

    /// <summary>Params UserId, Password (lowercase hex SHA-256 of the plain password, as the client sends it).</summary>
    static Response Authenticate(Request req, Store store)
    {
        var user = ActiveUser(store, req.Param("UserId"));
        var hash = req.Param("Password") ?? "";
        if (user == null || !string.Equals(Store.Cell(user, "HASHED_PASSWORD"), hash, StringComparison.OrdinalIgnoreCase))
            return Response.Message(E_LOGIN);

        var userId = Store.Cell(user, "USER_ID");
        var ticket = Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant();
        store.Tickets[userId] = ticket;
        store.Log.LogInformation("login {User}", userId);
        return Response.Ok(Answer(store, user, ticket));
    }

    /// <summary>Params UserId, Ticket, Date: the ticket must be the one issued to that user at the last login.</summary>
    static Response AuthenticateTicket(Request req, Store store)
    {
        var user = ActiveUser(store, req.Param("UserId"));
        var ticket = req.Param("Ticket") ?? "";
        if (user == null || ticket == ""
            || !store.Tickets.TryGetValue(Store.Cell(user, "USER_ID"), out var issued) || issued != ticket)
            return Response.Message(E_LOGIN);
        return Response.Ok(Answer(store, user, issued));
    }

    static JsonObject ActiveUser(Store store, string id)
    {
        var user = store.FindUser(id);
        return user == null || Store.Cell(user, "DEL_FLG") == "1" ? null : user;
    }

    static JsonObject Answer(Store store, JsonObject user, string ticket)
    {
        var roleId = Store.Cell(user, "ROLL_ID");
        var access = new JsonArray();
        foreach (var rp in store.RolePrograms.Where(r => Store.Cell(r, "ROLL_ID") == roleId))
            access.Add(new JsonObject { ["PG_ID"] = Store.Cell(rp, "PG_ID"), ["ACCESS_FLAG"] = Store.Cell(rp, "ACCESS_FLAG") });

        var name = Store.Cell(user, "USER_NAME");
        if (name == "") name = Store.Cell(user, "USER_NM");
        var data = new JsonObject
        {
            ["USER_ID"] = Store.Cell(user, "USER_ID"),
            ["USER_NAME"] = name,
            ["DISP_NAME"] = name,
            ["ADMIN_FLG"] = Store.Cell(user, "PERMISSION_ADM") == "1" ? "1" : "0",
            ["COMPANY_GROUP"] = Store.Cell(store.Systems, "COMPANY_GROUP"),
            ["ACCESS_LIST"] = access,
            ["TICKET"] = ticket,
        };
        Licence.Refuse(data, Store.Cell(store.Systems["systems"] as JsonObject, "VERSION"));
        return data;
    }
}

/// <summary>The licence part of the login answer. There is no licence server behind the stand-in:
/// the answer is always "not granted", whatever the options, the user or the request say.</summary>
public static class Licence
{
    public static void Refuse(JsonObject data, string loginVersion)
    {
        data["CHECK_LICENSE"] = false;
        data["COUNT_CHECK"] = false;
        data["LICENSE_ERROR_CODE"] = 210003;
        data["FEATURE_NAME"] = "DrawingManagement";
        data["LOGIN_VERSION"] = loginVersion;
        data["LICENSE_ERROR_MSG"] = "licence server not available";
    }
}
