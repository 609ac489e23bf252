// Web API server stand-in: the main window's folder trees (GetSearchTree).
using System.Text.Json.Nodes;

namespace Server.Handlers;

public static class MainWindow
{
    public static void Register(Dictionary<string, Handler> map)
    {
        map.Add("GetSearchTree", GetSearchTree);
    }

    /// <summary>The folder rows of one tree the user may see, without the TREE column.</summary>
    static JsonArray Tree(Store store, string tree, string userId, bool ownOnly)
    {
        var list = new JsonArray();
        foreach (var row in store.Folders.Where(f => Store.Cell(f, "TREE") == tree
                     && (!ownOnly || Store.Cell(f, "FOLDER_OWNER") == userId))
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
    /// Data: the folder trees and the to-do lists (no record is in a to-do state yet: they hold the
    /// records in those states once records exist).</summary>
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
        foreach (var todo in new[] { "noFileDataList", "checkOutList", "waitAppliList", "approvalReqList", "onRequestList", "approvedList" })
            data[todo] = new JsonArray();
        return data;
    }
}
