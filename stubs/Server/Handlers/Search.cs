// Web API server stand-in: search conditions and search folders: the condition window (D0001_DataRequestController),
// the "save search as" dialog (GetSearch, All_AddFolder, G0004_ChangeFolder) and the main window's condition panel
// (GetSearchFilterInitData, GetJokenData, SearchByToroku, REGIST_SEARCH_JOKEN).
using System.Globalization;
using System.Text.Json.Nodes;

namespace Server.Handlers;

public static class Search
{
    /// <summary>Message ids: a field not entered, a name not unique, a folder that does not exist / was deleted,
    /// "「{0}」が存在しないので、{1}できません。".</summary>
    public const string E_EMPTY = "E0001", E_DUPLICATE = "E0009", E_MISSING = "E0042", E_DELETED = "E0085", E_GONE = "E0112";

    /// <summary>Parent id of a temporary search result folder (the client knows it by this id).</summary>
    public const string SEARCH_INIT = "SEARCH_INIT";

    /// <summary>Owner of the shared search root in the client's tree.</summary>
    const string SHARED_OWNER = "SYSTEM_INIT";

    public static void Register(Dictionary<string, Handler> map)
    {
        map.Add("D0001_DataRequestController", DataRequest);
        map.Add("GetSearchFilterInitData", (req, store) => Response.Ok(InitData(store, req.Language)));
        map.Add("GetJokenData", (req, store) => View(req, store, req.Param("PROPATY_GROUP_ID")));
        map.Add("SearchByToroku", (req, store) => TempSearch(req, store, req.Param("F_105"), req.Param("F_101")));
        map.Add("REGIST_SEARCH_JOKEN", (req, store) => Overwrite(req, store, req.Param("ZOKUSEI_GROUP_ID_SELECT_LIST")));
        map.Add("GetSearch", GetSearch);
        map.Add("All_AddFolder", AddFolder);
        map.Add("G0004_ChangeFolder", RenameFolder);
    }

    /// <summary>The condition window: open (P_001_INIT_SEARCH_VIEW), search (P_0030_SEARCH), overwrite (P_003_OVERWRITE_SEARCH_JOKEN).</summary>
    static Response DataRequest(Request req, Store store)
    {
        switch (req.ProcId)
        {
            case "P_001_INIT_SEARCH_VIEW":
                return View(req, store, req.Param("FOLDER_ID"));
            case "P_0030_SEARCH":
                return TempSearch(req, store, req.Param("ZOKUSEI_GROUP_ID_LIST"), req.Param("ZOKUSEI_GROUP_JOKEN_ID"));
            case "P_003_OVERWRITE_SEARCH_JOKEN":
                return Overwrite(req, store, req.Param("ZOKUSEI_GROUP_ID_LIST"));
        }
        return Response.Fail("E0210", req.ProcId ?? "");
    }

    /// <summary>The master data of the condition form: ZokuseiGroupList, ZokuseiKoumokuList (with their choices
    /// as ZOKUSEI_SELECT_VALUE), JokenList, JokenDateList (condition kinds in the request's language).</summary>
    public static JsonObject InitData(Store store, string language)
    {
        var lang = store.Lang(language);
        var groups = new JsonArray();
        foreach (var g in store.Table("zokusei_groups").Where(g => Store.Cell(g, "DEL_FLG") != "1").OrderBy(g => Store.Cell(g, "SORT_NO")))
            groups.Add(new JsonObject { ["ZOKUSEI_GROUP_ID"] = Store.Cell(g, "ZOKUSEI_GROUP_ID"), ["ZOKUSEI_GROUP_NAME"] = Store.Cell(g, "ZOKUSEI_GROUP_NAME") });
        var items = new JsonArray();
        foreach (var i in store.Table("zokusei_items").OrderBy(i => Store.Cell(i, "ZOKUSEI_GROUP_ID")).ThenBy(i => Store.Cell(i, "SORT_NO")))
        {
            var item = (JsonObject)i.DeepClone();
            var choices = new JsonArray();
            foreach (var s in store.Table("zokusei_select").Where(s => Store.Cell(s, "ZOKUSEI_GROUP_ID") == Store.Cell(i, "ZOKUSEI_GROUP_ID")
                         && Store.Cell(s, "ZOKUSEI_KOMOKU_ID") == Store.Cell(i, "ZOKUSEI_KOMOKU_ID")).OrderBy(s => Store.Cell(s, "SORT_NO")))
                choices.Add(new JsonObject { ["Key"] = Store.Cell(s, "ZOKUSEI_SELECT_ID"), ["Value"] = Store.Cell(s, "SELECT_VALUE") });
            item["ZOKUSEI_SELECT_VALUE"] = choices;
            items.Add(item);
        }
        var data = new JsonObject { ["ZokuseiGroupList"] = groups, ["ZokuseiKoumokuList"] = items };
        foreach (var list in new[] { "JokenList", "JokenDateList" })
        {
            var kinds = new JsonArray();
            foreach (var k in store.Table("search-jokenkbn").Where(k => Store.Cell(k, "LIST") == list).OrderBy(k => Store.Cell(k, "SORT_NO")))
                kinds.Add(new JsonObject { ["JOKEN_KBN"] = Store.Cell(k, "JOKEN_KBN"), ["JOKEN_NAME"] = Store.Cell(k, lang) is var t && t != "" ? t : Store.Cell(k, Store.DefaultLanguage) });
            data[list] = kinds;
        }
        return data;
    }

    /// <summary>A search folder the user may see (shared, own, or own temporary result), or null.</summary>
    static JsonObject SearchFolder(Store store, string folderId, string userId) =>
        store.Folders.FirstOrDefault(f => Store.Cell(f, "FOLDER_ID") == (folderId ?? "") && (Store.Cell(f, "TREE") == "commonSearch"
            || (Store.Cell(f, "TREE") is "userSearch" or "searchTemp" && Store.Cell(f, "FOLDER_OWNER") == userId)));

    /// <summary>The saved conditions of a search folder, or null.</summary>
    static JsonObject Conditions(Store store, string folderId) =>
        store.Table("search-joken").FirstOrDefault(j => Store.Cell(j, "FOLDER_ID") == folderId);

    /// <summary>A folder row as the client's DmsNode (without the TREE column).</summary>
    static JsonObject Node(JsonObject row)
    {
        var node = (JsonObject)row.DeepClone();
        node.Remove("TREE");
        node["Name"] = Store.Cell(row, "FOLDER_NAME");
        return node;
    }

    /// <summary>Open the conditions: the master data, and for a folder id its saved conditions. E0112 when that folder is not there.</summary>
    static Response View(Request req, Store store, string folderId)
    {
        if (string.IsNullOrEmpty(folderId)) return Response.Ok(InitData(store, req.Language));
        var data = ConditionData(store, folderId, req.UserId, req.Language);
        return data == null ? Response.Message(E_GONE, folderId, req.ProcName ?? "") : Response.Ok(data);
    }

    /// <summary>The master data and a search folder's saved conditions as the condition control reads them (SearchFolderList,
    /// SearchJokenList, ZokuseiGroupIdSelectList, ZokuseiGroupJokenId), or null when the user may not see that folder.
    /// The list call of a saved search folder answers these too.</summary>
    public static JsonObject ConditionData(Store store, string folderId, string userId, string language)
    {
        var folder = SearchFolder(store, folderId, userId);
        if (folder == null) return null;
        var data = InitData(store, language);
        var folderRow = Node(folder);
        if (Store.Cell(folder, "TREE") == "commonSearch") folderRow["FOLDER_OWNER"] = SHARED_OWNER;
        data["SearchFolderList"] = new JsonArray(folderRow);
        var joken = Conditions(store, folderId);
        data["SearchJokenList"] = joken?["JOKEN"]?.DeepClone() ?? new JsonArray();
        data["ZokuseiGroupIdSelectList"] = Store.Cell(joken, "ZOKUSEI_GROUP_ID_LIST");
        data["ZokuseiGroupJokenId"] = Store.Cell(joken, "ZOKUSEI_GROUP_JOKEN_ID");
        return data;
    }

    /// <summary>Stores conditions for a folder (rows of SearchJokenList, the group selection, the condition-group id:
    /// a new one when none is given).</summary>
    static void SaveConditions(Request req, Store store, string folderId, string groupIds, string jokenId)
    {
        var table = store.Table("search-joken");
        table.RemoveAll(j => Store.Cell(j, "FOLDER_ID") == folderId);
        if (string.IsNullOrEmpty(jokenId))
            jokenId = "J" + (table.Select(j => int.TryParse(Store.Cell(j, "ZOKUSEI_GROUP_JOKEN_ID").TrimStart('J'), out var n) ? n : 0)
                .DefaultIfEmpty(0).Max() + 1).ToString("0000");
        var rows = new JsonArray();
        foreach (var row in (req.Params["SearchJokenList"] as JsonArray ?? new JsonArray()).OfType<JsonObject>())
            if (Store.Cell(row, "ZOKUSEI_KOMOKU_ID") != "") rows.Add(row.DeepClone());
        table.Add(new JsonObject
        {
            ["FOLDER_ID"] = folderId, ["ZOKUSEI_GROUP_ID_LIST"] = groupIds ?? "", ["ZOKUSEI_GROUP_JOKEN_ID"] = jokenId, ["JOKEN"] = rows,
        });
    }

    /// <summary>Run a search: the conditions become the user's temporary result folder (PFOLDER_ID SEARCH_INIT;
    /// FOLDER_NAME the saved folder being edited (COPY_FLG "1") or "TEMP"; the list calls list it through Matching),
    /// answered as ResultFolder.</summary>
    static Response TempSearch(Request req, Store store, string groupIds, string jokenId)
    {
        var source = req.Param("COPY_FLG") == "1" ? req.Param("BEF_PFOLDER_ID") ?? "" : "";
        var name = source != "" ? source : "TEMP";
        var folder = store.Folders.FirstOrDefault(f => Store.Cell(f, "TREE") == "searchTemp"
            && Store.Cell(f, "FOLDER_OWNER") == req.UserId && Store.Cell(f, "FOLDER_NAME") == name);
        if (folder == null)
        {
            folder = new JsonObject
            {
                ["TREE"] = "searchTemp", ["FOLDER_ID"] = TempFolderId(req.UserId, name), ["PFOLDER_ID"] = SEARCH_INIT, ["FOLDER_TYPE"] = "FILTER_ITEM",
                ["FOLDER_NAME"] = name, ["FOLDER_OWNER"] = req.UserId, ["ZOKUSEI_GROUP_ID"] = "", ["SECURITY"] = "7", ["SORT_NO"] = "1", ["FOLDER_LEVEL"] = "1",
            };
            store.Folders.Add(folder);
        }
        folder["ZOKUSEI_GROUP_ID"] = SplitValue(groupIds).FirstOrDefault() ?? "";
        SaveConditions(req, store, Store.Cell(folder, "FOLDER_ID"), groupIds, jokenId);
        return Response.Ok(new JsonObject { ["ResultFolder"] = new JsonArray(Node(folder)) });
    }

    /// <summary>The id of a user's temporary result folder: one per user and source (a saved folder's id or "TEMP").</summary>
    public static string TempFolderId(string userId, string source) => SEARCH_INIT + "-" + userId + "-" + source;

    /// <summary>Overwrite a saved search folder's conditions (FOLDER_ID): E0112 when it is not there.</summary>
    static Response Overwrite(Request req, Store store, string groupIds)
    {
        var folder = SearchFolder(store, req.Param("FOLDER_ID"), req.UserId);
        if (folder == null || Store.Cell(folder, "TREE") == "searchTemp")
            return Response.Message(E_GONE, req.Param("FOLDER_ID") ?? "", req.ProcName ?? "");
        SaveConditions(req, store, Store.Cell(folder, "FOLDER_ID"), groupIds, req.Param("ZOKUSEI_GROUP_JOKEN_ID"));
        folder["ZOKUSEI_GROUP_ID"] = SplitValue(groupIds).FirstOrDefault() ?? "";
        return Response.Ok(new JsonObject { ["ResultFolder"] = new JsonArray(Node(folder)) });
    }

    /// <summary>The "save search as" dialog: its trees (G0003) and the save (G0013).</summary>
    static Response GetSearch(Request req, Store store)
    {
        if (req.ProcId == "G0013") return Save(req, store);
        var common = new JsonArray();
        if (req.Param("AdminFlg") == "1")
            foreach (var f in store.Folders.Where(f => Store.Cell(f, "TREE") == "commonSearch").OrderBy(f => Store.Cell(f, "SORT_NO")))
                common.Add(Node(f));
        var own = new JsonArray();
        foreach (var f in store.Folders.Where(f => Store.Cell(f, "TREE") == "userSearch" && Store.Cell(f, "FOLDER_OWNER") == req.UserId).OrderBy(f => Store.Cell(f, "SORT_NO")))
            own.Add(Node(f));
        return Response.Ok(new JsonObject { ["CommonSearchTree"] = common, ["PrivateSearchTree"] = own });
    }

    /// <summary>The tree ("commonSearch" / "userSearch") a search-tree parent stands in, or null when the parent is not there.
    /// The roots are "0" with the shared owner or the user.</summary>
    static string TreeOf(Store store, string parentId, string owner, string userId)
    {
        if (parentId == "0") return owner == SHARED_OWNER || owner == "" ? "commonSearch" : owner == userId ? "userSearch" : null;
        var parent = SearchFolder(store, parentId, userId);
        return parent == null || Store.Cell(parent, "TREE") == "searchTemp" ? null : Store.Cell(parent, "TREE");
    }

    /// <summary>Whether a sibling (same tree, parent and owner) already has that name.</summary>
    static bool NameTaken(Store store, string tree, string parentId, string owner, string name, string exceptId) =>
        store.Folders.Any(f => Store.Cell(f, "TREE") == tree && Store.Cell(f, "PFOLDER_ID") == parentId && Store.Cell(f, "FOLDER_OWNER") == owner
            && Store.Cell(f, "FOLDER_NAME") == name && Store.Cell(f, "FOLDER_ID") != exceptId);

    /// <summary>A folder id not yet used: prefix + the next number.</summary>
    static string NewFolderId(Store store, string prefix) =>
        prefix + (store.Folders.Select(f => Store.Cell(f, "FOLDER_ID"))
            .Where(id => id.StartsWith(prefix) && int.TryParse(id.Substring(prefix.Length), out _))
            .Select(id => int.Parse(id.Substring(prefix.Length))).DefaultIfEmpty(0).Max() + 1).ToString("0000");

    /// <summary>Save the conditions as a search folder named FOLDER_NAME under FOLDER_ID (its owner FOLDER_OWNER), or over
    /// PRM_PARAM1. E0001 no name, E0042 no such parent, E0085 the folder overwritten is gone, E0009 the name is taken there.</summary>
    static Response Save(Request req, Store store)
    {
        var name = (req.Param("FOLDER_NAME") ?? "").Trim();
        var parentId = req.Param("FOLDER_ID") ?? "";
        if (name == "") return Response.Message(E_EMPTY, "FOLDER_NAME");
        var tree = TreeOf(store, parentId, req.Param("FOLDER_OWNER") ?? "", req.UserId);
        if (tree == null) return Response.Message(E_MISSING, parentId);
        var owner = tree == "userSearch" ? req.UserId : "";
        var overwriteId = req.Param("PRM_PARAM1") ?? "";
        JsonObject folder = null;
        if (overwriteId != "")
        {
            folder = SearchFolder(store, overwriteId, req.UserId);
            if (folder == null || Store.Cell(folder, "TREE") == "searchTemp") return Response.Message(E_DELETED, overwriteId);
        }
        if (NameTaken(store, tree, parentId, owner, name, overwriteId)) return Response.Message(E_DUPLICATE, name);

        var groupIds = req.Param("PRM_PARAM6") ?? "";
        if (folder == null)
        {
            folder = new JsonObject
            {
                ["TREE"] = tree, ["FOLDER_ID"] = NewFolderId(store, "F"), ["FOLDER_TYPE"] = "FILTER_ITEM",
                ["SECURITY"] = "7", ["DOC_KIND_KBN"] = "",
                ["SORT_NO"] = (store.Folders.Count(f => Store.Cell(f, "TREE") == tree && Store.Cell(f, "PFOLDER_ID") == parentId) + 1).ToString(),
            };
            store.Folders.Add(folder);
        }
        var parent = parentId == "0" ? null : SearchFolder(store, parentId, req.UserId);
        folder["TREE"] = tree;
        folder["PFOLDER_ID"] = parentId;
        folder["FOLDER_NAME"] = name;
        folder["FOLDER_OWNER"] = owner;
        folder["FOLDER_LEVEL"] = (parent == null ? 1 : int.Parse(Store.Cell(parent, "FOLDER_LEVEL") is var l && l != "" ? l : "1") + 1).ToString();
        folder["ZOKUSEI_GROUP_ID"] = SplitValue(groupIds).FirstOrDefault() ?? "";
        SaveConditions(req, store, Store.Cell(folder, "FOLDER_ID"), groupIds, overwriteId != "" ? req.Param("PRM_PARAM2") : "");
        return Response.Ok(new JsonObject { ["ResultFolder"] = new JsonArray(Node(folder)) });
    }

    /// <summary>A new folder in a search tree (Folder: PFOLDER_ID, FOLDER_TYPE, FOLDER_OWNER, FOLDER_NAME): NewFolder_Id.</summary>
    static Response AddFolder(Request req, Store store)
    {
        var f = req.Params["Folder"] as JsonObject ?? new JsonObject();
        var name = Store.Cell(f, "FOLDER_NAME").Trim();
        var parentId = Store.Cell(f, "PFOLDER_ID");
        if (name == "") return Response.Message(E_EMPTY, "FOLDER_NAME");
        var tree = TreeOf(store, parentId, Store.Cell(f, "FOLDER_OWNER"), req.UserId);
        if (tree == null) return Response.Message(E_GONE, parentId, req.ProcName ?? "");
        var owner = tree == "userSearch" ? req.UserId : "";
        if (NameTaken(store, tree, parentId, owner, name, "")) return Response.Message(E_DUPLICATE, name);
        var parent = parentId == "0" ? null : SearchFolder(store, parentId, req.UserId);
        var id = NewFolderId(store, "F");
        store.Folders.Add(new JsonObject
        {
            ["TREE"] = tree, ["FOLDER_ID"] = id, ["PFOLDER_ID"] = parentId,
            ["FOLDER_TYPE"] = Store.Cell(f, "FOLDER_TYPE") is var t && t != "" ? t : "FILTER",
            ["FOLDER_NAME"] = name, ["FOLDER_OWNER"] = owner, ["ZOKUSEI_GROUP_ID"] = "", ["SECURITY"] = "7", ["DOC_KIND_KBN"] = "",
            ["SORT_NO"] = (store.Folders.Count(x => Store.Cell(x, "TREE") == tree && Store.Cell(x, "PFOLDER_ID") == parentId) + 1).ToString(),
            ["FOLDER_LEVEL"] = (parent == null ? 1 : int.Parse(Store.Cell(parent, "FOLDER_LEVEL") is var l && l != "" ? l : "1") + 1).ToString(),
        });
        return Response.Ok(new JsonObject { ["NewFolder_Id"] = id });
    }

    /// <summary>Rename a search folder (Folder: FOLDER_ID, FOLDER_NAME): E0112 when it is not there, E0009 when the name is taken.</summary>
    static Response RenameFolder(Request req, Store store)
    {
        var f = req.Params["Folder"] as JsonObject ?? new JsonObject();
        var name = Store.Cell(f, "FOLDER_NAME").Trim();
        if (name == "") return Response.Message(E_EMPTY, "FOLDER_NAME");
        var folder = SearchFolder(store, Store.Cell(f, "FOLDER_ID"), req.UserId);
        if (folder == null || Store.Cell(folder, "TREE") == "searchTemp") return Response.Message(E_GONE, Store.Cell(f, "FOLDER_ID"), req.ProcName ?? "");
        if (NameTaken(store, Store.Cell(folder, "TREE"), Store.Cell(folder, "PFOLDER_ID"), Store.Cell(folder, "FOLDER_OWNER"), name, Store.Cell(folder, "FOLDER_ID")))
            return Response.Message(E_DUPLICATE, name);
        folder["FOLDER_NAME"] = name;
        return Response.Ok();
    }

    static List<string> SplitValue(string value) =>
        (value ?? "").Split(';').Select(v => v.Trim()).Where(v => v != "").ToList();

    /// <summary>The live records that a search folder's saved conditions select: in one of its attribute groups (all when
    /// none is chosen) and meeting every condition row (JOKEN_KBN 001 equals, 002 does not equal, 003 contains, 004 begins
    /// with; dates 005 on or after, 006 on or before; a ";" list matches on any of its values). For the list calls.</summary>
    public static List<JsonObject> Matching(Store store, string folderId)
    {
        var joken = Conditions(store, folderId);
        if (joken == null) return new List<JsonObject>();
        var groups = SplitValue(Store.Cell(joken, "ZOKUSEI_GROUP_ID_LIST"));
        var rows = (joken["JOKEN"] as JsonArray ?? new JsonArray()).OfType<JsonObject>().ToList();
        return store.Table("records").Where(r => Store.Cell(r, "DEL_FLG") != "1"
            && (groups.Count == 0 || groups.Contains(Store.Cell(r, "ZOKUSEI_GROUP_ID")))
            && rows.All(c => Meets(Store.Cell(r["ATTR"] as JsonObject, Store.Cell(c, "ZOKUSEI_KOMOKU_ID")), Store.Cell(c, "JOKEN_KBN"), Store.Cell(c, "JOKEN_VALUE"), Store.Cell(c, "INPUT_TYPE") == "2")))
            .ToList();
    }

    /// <summary>One condition on one attribute value.</summary>
    static bool Meets(string actual, string kbn, string wanted, bool isDate)
    {
        var values = SplitValue(wanted);
        if (values.Count == 0) values.Add("");
        if (kbn == "002") return values.All(v => !Same(actual, v, isDate));
        return values.Any(v => kbn switch
        {
            "001" => Same(actual, v, isDate),
            "004" => actual.StartsWith(v, StringComparison.Ordinal),
            "005" => Compare(actual, v) is int c && c >= 0,
            "006" => Compare(actual, v) is int d && d <= 0,
            _ => actual.Contains(v, StringComparison.Ordinal),
        });
    }

    static bool Same(string actual, string wanted, bool isDate) =>
        isDate ? Compare(actual, wanted) == 0 : actual == wanted;

    /// <summary>Dates compared (null when either is not a date).</summary>
    static int? Compare(string actual, string wanted) =>
        DateTime.TryParse(actual, CultureInfo.InvariantCulture, DateTimeStyles.None, out var a)
        && DateTime.TryParse(wanted, CultureInfo.InvariantCulture, DateTimeStyles.None, out var w) ? a.Date.CompareTo(w.Date) : null;
}
