// Web API server stand-in: the main window's folder trees (GetSearchTree).
using System.Text.Json.Nodes;

namespace Server.Handlers;

public static class MainWindow
{
    public static void Register(Dictionary<string, Handler> map)
    {
        map.Add("GetSearchTree", GetSearchTree);
    }

    /// <summary>The folder rows of one tree the user may see (own ones, and with ownOnly false the shared ones
    /// too), without the TREE column.</summary>
    static JsonArray Tree(Store store, string tree, string userId, bool ownOnly)
    {
        var list = new JsonArray();
        foreach (var row in store.Folders.Where(f => Store.Cell(f, "TREE") == tree
                     && (Store.Cell(f, "FOLDER_OWNER") == userId || !ownOnly && Store.Cell(f, "FOLDER_OWNER") == ""))
                     .OrderBy(f => Store.Cell(f, "SORT_NO")))
        {
            var node = (JsonObject)row.DeepClone();
            node.Remove("TREE");
            node["Name"] = Store.Cell(row, "FOLDER_NAME");
            list.Add(node);
        }
        return list;
    }

    /// <summary>Params FOLDER_TYPE (tree asked for; every tree is answered), GetSearchInit.
    /// Data: the folder trees and the to-do lists (checkOutList: the folders of the user's checked-out
    /// records; the approval lists stay empty here).</summary>
    static Response GetSearchTree(Request req, Store store)
    {
        var data = Trees(store, req.UserId);
        // the first load also carries the search-condition master data of the condition panel
        if (req.Param("GetSearchInit") == "1")
            foreach (var p in Search.InitData(store, req.Language).ToList()) data[p.Key] = p.Value?.DeepClone();
        return Response.Ok(data);
    }

    /// <summary>The eleven tree lists a user sees (also the folder trees of the send-to-folder dialog).</summary>
    public static JsonObject Trees(Store store, string userId)
    {
        var data = new JsonObject
        {
            ["systemTreeList"] = Tree(store, "system", userId, false),
            ["commonSearchTreeList"] = Tree(store, "commonSearch", userId, false),
            ["userSearchTreeList"] = Tree(store, "userSearch", userId, true),
            ["tempFileTreeList"] = Tree(store, "temp", userId, true),
            ["commonFileTreeList"] = Tree(store, "common", userId, false),
        };
        foreach (var todo in new[] { "noFileDataList", "waitAppliList", "approvalReqList", "onRequestList", "approvedList" })
            data[todo] = new JsonArray();
        data["checkOutList"] = CheckedOut(store, userId);
        return data;
    }

    /// <summary>The to-do list of the records the user has checked out: one node per folder holding them
    /// ("name (count)"), listed as that folder.</summary>
    static JsonArray CheckedOut(Store store, string userId)
    {
        var list = new JsonArray();
        var held = store.Table("records").Where(r => Store.Cell(r, "DEL_FLG") != "1" && Store.Cell(r, "CHECKOUT_USER_ID") == userId && userId != "")
            .GroupBy(r => Store.Cell(r, "FOLDER_ID")).OrderBy(g => g.Key);
        var sort = 0;
        foreach (var group in held)
        {
            var folder = store.Folders.FirstOrDefault(f => Store.Cell(f, "FOLDER_ID") == group.Key);
            if (folder == null) continue;
            var name = Store.Cell(folder, "FOLDER_NAME") + " (" + group.Count() + ")";
            list.Add(new JsonObject
            {
                ["FOLDER_ID"] = group.Key, ["PFOLDER_ID"] = "0", ["FOLDER_TYPE"] = "TODO_ITEM", ["FOLDER_NAME"] = name, ["Name"] = name,
                ["FOLDER_OWNER"] = userId, ["ZOKUSEI_GROUP_ID"] = Store.Cell(folder, "ZOKUSEI_GROUP_ID"), ["SECURITY"] = Store.Cell(folder, "SECURITY"),
                ["SORT_NO"] = (++sort).ToString(), ["FOLDER_LEVEL"] = "1",
            });
        }
        return list;
    }
}
