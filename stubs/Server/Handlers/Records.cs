// Web API server stand-in: the main window's record lists, folder maintenance, record commands
// and list column customisation (server-api.md §4.2, §4.4, §4.5, §4.6).
using System.Text;
using System.Text.Json.Nodes;

namespace Server.Handlers;

public static class Records
{
    public static void Register(Dictionary<string, Handler> map)
    {
        foreach (var api in new[] { "GetRefreshData", "GetFilterData", "GetTodoData", "GetTodoRirekiData", "GetCommonData",
                     "H0102", "H0103", "H0152", "H0153", "H0156" })
            map.Add(api, List);
        map.Add("AddFolder", AddFolder);
        map.Add("UpdateFolder", UpdateFolder);
        map.Add("FolderDelete", DeleteFolder);
        map.Add("DeleteFolder", DeleteFolder);
        map.Add("GetTempFolderTreeData", SendToFolder);
        map.Add("GetCommonFolderTreeData", SendToFolder);
        map.Add("RecordDelete", RecordDelete);
        map.Add("RemoveFilesFromCommon", RemoveFromFolder);
        map.Add("RemoveFilesFromTemp", RemoveFromFolder);
        map.Add("RecordToMyFolder", RecordToFolder);
        map.Add("RecordImport", RecordToFolder);
        map.Add("FileUpload/RegisterRecord", RegisterFiles);
        map.Add("FileUpload/編集中の図面に追加", RegisterFiles);
        map.Add("CsvOutput", CsvOutput);
        map.Add("GetMailNoticeFolder", GetMailNoticeFolder);
        map.Add("TbwRecord_GET", RecordUrl);
        map.Add("CLEAR_DICIDE", ClearDicide);
        map.Add("G0013_Customize", Customize);
    }

    /// <summary>Folder kinds whose records are listed through links (main-links.json) rather than by their home folder.</summary>
    static readonly string[] LinkTrees = { "temp", "common" };

    static JsonObject Folder(Store store, string id) =>
        store.Folders.FirstOrDefault(f => Store.Cell(f, "FOLDER_ID") == id);

    static IEnumerable<JsonObject> Alive(Store store) =>
        store.Table("records").Where(r => Store.Cell(r, "DEL_FLG") != "1");

    static bool IsAdmin(Store store, string userId) =>
        Store.Cell(store.FindUser(userId), "ADMIN_FLG") == "1" || userId == "admin";

    /// <summary>The records a folder holds: its own records (system), its linked records (work, shared),
    /// or the records of its attribute group (search folders).</summary>
    static List<JsonObject> RecordsOf(Store store, JsonObject folder)
    {
        var id = Store.Cell(folder, "FOLDER_ID");
        var tree = Store.Cell(folder, "TREE");
        if (LinkTrees.Contains(tree))
        {
            var ids = store.Table("main-links").Where(l => Store.Cell(l, "FOLDER_ID") == id)
                .Select(l => Store.Cell(l, "RECORD_ID")).ToHashSet();
            return Alive(store).Where(r => ids.Contains(Store.Cell(r, "RECORD_ID")) || Store.Cell(r, "FOLDER_ID") == id).ToList();
        }
        if (tree is "commonSearch" or "userSearch" or "searchTemp")
        {
            // the records the search folder's conditions select
            return Search.Matching(store, id);
        }
        return Alive(store).Where(r => Store.Cell(r, "FOLDER_ID") == id).ToList();
    }

    /// <summary>ConfigId of the column layout that applies to a folder (as G0002_Main.openG0013 chooses it).</summary>
    static string ConfigOf(JsonObject folder) => Store.Cell(folder, "TREE") switch
    {
        "system" => "SYSTEM_INIT",
        "commonSearch" or "userSearch" => "SEARCH_INIT",
        "common" => "COMMON_INIT",
        _ => "TEMP_INIT",
    };

    /// <summary>The fixed columns of a folder without attribute group: record name and file name.</summary>
    static List<JsonObject> FixedItems(string lang)
    {
        var eng = lang == "ENG";
        return new List<JsonObject>
        {
            new() { ["ZOKUSEI_GROUP_ID"] = "", ["ZOKUSEI_KOMOKU_ID"] = "RECORD_NAME", ["ZOKUSEI_KOMOKU_NAME"] = eng ? "Record name" : "図面名称", ["INPUT_TYPE"] = "1", ["WIDTH"] = 200, ["SORT_NO"] = "1" },
            new() { ["ZOKUSEI_GROUP_ID"] = "", ["ZOKUSEI_KOMOKU_ID"] = "FILE_NAME", ["ZOKUSEI_KOMOKU_NAME"] = eng ? "File name" : "ファイル名", ["INPUT_TYPE"] = "1", ["WIDTH"] = 160, ["SORT_NO"] = "2" },
        };
    }

    /// <summary>Every item a layout of this group may show, in their own order.</summary>
    static List<JsonObject> ItemsOf(Store store, string group, string lang) =>
        group == "" ? FixedItems(lang)
            : store.Table("zokusei_items").Where(i => Store.Cell(i, "ZOKUSEI_GROUP_ID") == group)
                .OrderBy(i => int.TryParse(Store.Cell(i, "SORT_NO"), out var n) ? n : 0).ToList();

    /// <summary>The saved layout rows of (ConfigId, KeyId): the user's own, else the shared one, else none.</summary>
    static List<JsonObject> Layout(Store store, string config, string key, string userId, bool adminOnly)
    {
        var rows = store.Table("main-dispcustom").Where(r => Store.Cell(r, "CONFIG_ID") == config && Store.Cell(r, "KEY_ID") == key).ToList();
        var own = rows.Where(r => Store.Cell(r, "OWNER") == userId).ToList();
        var shared = rows.Where(r => Store.Cell(r, "OWNER") == "").ToList();
        return adminOnly ? shared : own.Count > 0 ? own : shared;
    }

    /// <summary>The list columns of a folder: its group's items ordered, sized and filtered by the layout.</summary>
    static List<JsonObject> Columns(Store store, JsonObject folder, string userId, string lang)
    {
        var group = Store.Cell(folder, "ZOKUSEI_GROUP_ID");
        var items = ItemsOf(store, group, lang);
        var layout = Layout(store, ConfigOf(folder), group, userId, false);
        var columns = new List<JsonObject>();
        if (layout.Count == 0)
        {
            foreach (var item in items) columns.Add((JsonObject)item.DeepClone());
            return columns;
        }
        foreach (var row in layout.Where(r => Store.Cell(r, "IS_DISP") != "")
                     .OrderBy(r => int.TryParse(Store.Cell(r, "IS_DISP"), out var n) ? n : 0))
        {
            var item = items.FirstOrDefault(i => Store.Cell(i, "ZOKUSEI_KOMOKU_ID") == Store.Cell(row, "ATTR_ITEM_CODE"));
            if (item == null) continue;
            var column = (JsonObject)item.DeepClone();
            if (int.TryParse(Store.Cell(row, "WIDTH"), out var width)) column["WIDTH"] = width;
            columns.Add(column);
        }
        return columns;
    }

    /// <summary>The value of a record in a column (an attribute, or a record field for the fixed columns).</summary>
    static string Value(JsonObject record, JsonObject column)
    {
        var item = Store.Cell(column, "ZOKUSEI_KOMOKU_ID");
        return Store.Cell(column, "ZOKUSEI_GROUP_ID") == "" ? Store.Cell(record, item)
            : Store.Cell(record["ATTR"] as JsonObject, item);
    }

    static string Bind(JsonObject column) => Store.Cell(column, "ZOKUSEI_GROUP_ID") + Store.Cell(column, "ZOKUSEI_KOMOKU_ID");

    /// <summary>Records of a folder filtered by the keyword (every word in some column) and sorted
    /// (CustomSort TableName = column, OrderBy ASC/DESC; else by record id).</summary>
    static List<JsonObject> Listed(Request req, Store store, JsonObject folder, List<JsonObject> columns)
    {
        var records = RecordsOf(store, folder);
        var keyword = req.Param("Keyword") ?? "";
        foreach (var word in keyword.Split(' ', StringSplitOptions.RemoveEmptyEntries))
            records = records.Where(r => Store.Cell(r, "RECORD_NAME").Contains(word, StringComparison.OrdinalIgnoreCase)
                || columns.Any(c => Value(r, c).Contains(word, StringComparison.OrdinalIgnoreCase))).ToList();
        IOrderedEnumerable<JsonObject> sorted = records.OrderBy(r => Store.Cell(r, "RECORD_ID"));
        if (req.Params["CustomSort"] is JsonObject sort)
        {
            var column = columns.FirstOrDefault(c => Bind(c) == Store.Cell(sort, "TableName"));
            if (column != null)
                sorted = Store.Cell(sort, "OrderBy") == "DESC" ? records.OrderByDescending(r => Value(r, column)) : records.OrderBy(r => Value(r, column));
        }
        return sorted.ToList();
    }

    /// <summary>Folder path names from the root down: "Root > a > b".</summary>
    static string PathOf(Store store, JsonObject folder, string root)
    {
        var names = new List<string>();
        for (var f = folder; f != null; f = Folder(store, Store.Cell(f, "PFOLDER_ID")))
        {
            names.Insert(0, Store.Cell(f, "FOLDER_NAME"));
            if (names.Count > 50) break;
        }
        if (!string.IsNullOrEmpty(root)) names.Insert(0, root);
        return string.Join(" > ", names);
    }

    static bool Visible(JsonObject folder, string userId)
    {
        var owner = Store.Cell(folder, "FOLDER_OWNER");
        return owner == "" || owner == userId;
    }

    /// <summary>Params Folder_Id, Folder_Type, RootFolderName, Keyword, CustomSort. Data: DispPath, ColumnList,
    /// ResultList (one column per ColumnList item plus the record's hidden columns), LockedFolderFlg.</summary>
    static Response List(Request req, Store store)
    {
        var folder = Folder(store, req.Param("Folder_Id"));
        if (folder == null || !Visible(folder, req.UserId))
            return Response.Message("E0009", req.Param("RootFolderName") ?? "");
        var columns = Columns(store, folder, req.UserId, store.Lang(req.Language));
        var rows = new JsonArray();
        foreach (var record in Listed(req, store, folder, columns))
        {
            var row = new JsonObject();
            foreach (var column in columns) row[Bind(column)] = Value(record, column);
            foreach (var key in new[] { "RECORD_ID", "RECORD_NO", "RECORD_NAME", "FILE_ID", "FILE_SIZE", "FILE_NAME", "FILE_NO", "PDF_STATUS" })
                row[key] = Store.Cell(record, key);
            row["FILE_PATH"] = Store.Cell(record, "FILE_ID") == "" ? "" : "/" + Store.Cell(record, "FILE_ID") + "/" + Store.Cell(record, "FILE_NAME");
            row["LOCK_STATUS"] = Store.Cell(record, "CHECKOUT_USER_ID") == "" ? "0" : "1";
            row["STATUS_DISP"] = Store.Cell(record, "STATUS");
            rows.Add(row);
        }
        var list = new JsonArray();
        foreach (var column in columns) list.Add(column);
        var data = new JsonObject
        {
            ["DispPath"] = PathOf(store, folder, req.Param("RootFolderName")),
            ["ColumnList"] = list,
            ["ResultList"] = rows,
            ["LockedFolderFlg"] = Store.Cell(folder, "DOC_KIND_KBN") == "1" ? "1" : "0",
        };
        // a saved search folder's list also carries its conditions for the main window's condition panel
        if (Store.Cell(folder, "TREE") is "commonSearch" or "userSearch")
            foreach (var p in Search.ConditionData(store, Store.Cell(folder, "FOLDER_ID"), req.UserId, req.Language) ?? new JsonObject()) data[p.Key] = p.Value?.DeepClone();
        return Response.Ok(data);
    }

    /// <summary>The folder sent as Params Folder (DmsNode.getData()).</summary>
    static JsonObject Sent(Request req) => req.Params["Folder"] as JsonObject ?? new JsonObject();

    static bool Duplicate(Store store, string parent, string tree, string owner, string name, string selfId) =>
        store.Folders.Any(f => Store.Cell(f, "PFOLDER_ID") == parent && Store.Cell(f, "TREE") == tree
            && Store.Cell(f, "FOLDER_OWNER") == owner && Store.Cell(f, "FOLDER_NAME") == name && Store.Cell(f, "FOLDER_ID") != selfId);

    /// <summary>The root the client draws above a work (TEMP_FOLDER), shared (COMMON_FOLDER) or search tree, as a parent row.</summary>
    static JsonObject Root(string type, string userId) => type switch
    {
        "TEMP_FOLDER" or "TEMP" => new JsonObject { ["TREE"] = "temp", ["FOLDER_ID"] = "0", ["FOLDER_TYPE"] = "TEMP", ["FOLDER_OWNER"] = userId, ["FOLDER_LEVEL"] = "0" },
        "COMMON_FOLDER" or "COMMON" => new JsonObject { ["TREE"] = "common", ["FOLDER_ID"] = "0", ["FOLDER_TYPE"] = "COMMON", ["FOLDER_OWNER"] = "", ["FOLDER_LEVEL"] = "0" },
        "SEARCH_FOLDER" => new JsonObject { ["TREE"] = "userSearch", ["FOLDER_ID"] = "0", ["FOLDER_TYPE"] = "FILTER_ITEM", ["FOLDER_OWNER"] = userId, ["FOLDER_LEVEL"] = "0" },
        _ => null,
    };

    /// <summary>Params Folder (FOLDER_ID "", PFOLDER_ID, FOLDER_NAME). Adds a sub-folder of a work, shared or
    /// search folder; E0003 for a name its siblings already have, E0009 when the parent is gone.
    /// Data: NewFolder_Id, ZOKUSEI_GROUP_ID (the parent's).</summary>
    static Response AddFolder(Request req, Store store)
    {
        var sent = Sent(req);
        var name = (Store.Cell(sent, "FOLDER_NAME")).Trim();
        var parentId = Store.Cell(sent, "PFOLDER_ID");
        var parent = parentId == "0" ? Root(Store.Cell(sent, "FOLDER_TYPE"), req.UserId) : Folder(store, parentId);
        if (parent == null || !Visible(parent, req.UserId)) return Response.Message("E0009", name);
        if (name == "") return Response.Message("E0001", name);
        var tree = Store.Cell(parent, "TREE");
        var owner = Store.Cell(parent, "FOLDER_OWNER");
        if (Duplicate(store, parentId, tree, owner, name, "")) return Response.Message("E0003", name);
        var prefix = tree switch { "temp" => "T", "common" => "C", _ => "F" };
        var next = store.Folders.Select(f => Store.Cell(f, "FOLDER_ID")).Where(id => id.StartsWith(prefix))
            .Select(id => int.TryParse(id.Substring(1), out var n) ? n : 0).DefaultIfEmpty(0).Max() + 1;
        var id = prefix + next.ToString("D4");
        var siblings = store.Folders.Count(f => Store.Cell(f, "PFOLDER_ID") == parentId);
        var level = int.TryParse(Store.Cell(parent, "FOLDER_LEVEL"), out var l) ? l + 1 : 2;
        store.Folders.Add(new JsonObject
        {
            ["TREE"] = tree, ["FOLDER_ID"] = id, ["PFOLDER_ID"] = parentId, ["FOLDER_TYPE"] = Store.Cell(parent, "FOLDER_TYPE"),
            ["FOLDER_NAME"] = name, ["FOLDER_OWNER"] = owner, ["ZOKUSEI_GROUP_ID"] = Store.Cell(parent, "ZOKUSEI_GROUP_ID"),
            ["SECURITY"] = Store.Cell(parent, "SECURITY"), ["SORT_NO"] = (siblings + 1).ToString(), ["FOLDER_LEVEL"] = level.ToString(),
        });
        return Response.Ok(new JsonObject { ["NewFolder_Id"] = id, ["ZOKUSEI_GROUP_ID"] = Store.Cell(parent, "ZOKUSEI_GROUP_ID") });
    }

    /// <summary>Params Folder (FOLDER_ID, FOLDER_NAME). Renames the user's folder; E0009 when it is gone,
    /// E0003 for a sibling's name.</summary>
    static Response UpdateFolder(Request req, Store store)
    {
        var sent = Sent(req);
        var name = Store.Cell(sent, "FOLDER_NAME").Trim();
        var folder = Folder(store, Store.Cell(sent, "FOLDER_ID"));
        if (folder == null || !Visible(folder, req.UserId)) return Response.Message("E0009", name);
        if (name == "") return Response.Message("E0001", name);
        if (Duplicate(store, Store.Cell(folder, "PFOLDER_ID"), Store.Cell(folder, "TREE"), Store.Cell(folder, "FOLDER_OWNER"), name, Store.Cell(folder, "FOLDER_ID")))
            return Response.Message("E0003", name);
        folder["FOLDER_NAME"] = name;
        return Response.Ok();
    }

    /// <summary>Params Folder (FOLDER_ID). Deletes the folder with its sub-folders and their record links
    /// (the records stay); system folders are refused (E0085).</summary>
    static Response DeleteFolder(Request req, Store store)
    {
        var folder = Folder(store, Store.Cell(Sent(req), "FOLDER_ID"));
        if (folder == null || !Visible(folder, req.UserId)) return Response.Message("E0009", Store.Cell(Sent(req), "FOLDER_NAME"));
        if (Store.Cell(folder, "TREE") == "system")
            return Response.Message("E0085", Store.Cell(folder, "FOLDER_NAME"));
        var gone = new HashSet<string> { Store.Cell(folder, "FOLDER_ID") };
        for (var added = true; added;)
        {
            added = false;
            foreach (var f in store.Folders.Where(f => gone.Contains(Store.Cell(f, "PFOLDER_ID")) && !gone.Contains(Store.Cell(f, "FOLDER_ID"))).ToList())
                added |= gone.Add(Store.Cell(f, "FOLDER_ID"));
        }
        store.Folders.RemoveAll(f => gone.Contains(Store.Cell(f, "FOLDER_ID")));
        store.Table("main-links").RemoveAll(l => gone.Contains(Store.Cell(l, "FOLDER_ID")));
        return Response.Ok();
    }

    static List<string> Ids(Request req, string key) =>
        (req.Params[key] as JsonArray ?? new JsonArray()).Select(n => Request.Text(n) ?? "").Where(s => s != "").Distinct().ToList();

    /// <summary>A record's refusal; the message's arguments are the record's name unless given.</summary>
    static JsonObject ErrorRow(JsonObject record, string id, string messageId, params string[] args) => new()
    {
        ["RECORD_ID"] = id, ["RECORD_NAME"] = Store.Cell(record, "RECORD_NAME"), ["KAITEI_NO"] = Store.Cell(record, "KAITEI_NO"),
        ["FILE_ID"] = Store.Cell(record, "FILE_ID"), ["FILE_NAME"] = Store.Cell(record, "FILE_NAME"), ["MessageId"] = messageId,
        ["ResMessageId"] = messageId,
        ["ResMessageArgs"] = new JsonArray((args.Length > 0 ? args : new[] { Store.Cell(record, "RECORD_NAME") }).Select(a => (JsonNode)a).ToArray()),
    };

    /// <summary>Links the records (RecordIds) into a folder; with Folder_Before (same kind) they leave that folder.
    /// Per record: E0009 gone, E0003 already there (the process's name, and E0027 that says so). Data: ErrorList.</summary>
    static JsonArray Link(Store store, Request req, JsonObject folder)
    {
        var ids = Ids(req, "RecordIds");
        var before = req.Param("Folder_Before");
        var links = store.Table("main-links");
        var folderId = Store.Cell(folder, "FOLDER_ID");
        var errors = new JsonArray();
        foreach (var id in ids)
        {
            var record = Alive(store).FirstOrDefault(r => Store.Cell(r, "RECORD_ID") == id);
            if (record == null) { errors.Add(ErrorRow(null, id, "E0009")); continue; }
            if (links.Any(l => Store.Cell(l, "FOLDER_ID") == folderId && Store.Cell(l, "RECORD_ID") == id))
            {
                errors.Add(ErrorRow(record, id, "E0003", req.ProcName ?? "", Files.Text(store, req.Language, "E0027", Store.Cell(record, "RECORD_NAME"))));
                continue;
            }
            links.Add(new JsonObject { ["FOLDER_ID"] = folderId, ["RECORD_ID"] = id });
            if (!string.IsNullOrEmpty(before) && before != folderId)
                links.RemoveAll(l => Store.Cell(l, "FOLDER_ID") == before && Store.Cell(l, "RECORD_ID") == id);
        }
        return errors;
    }

    /// <summary>ProcId INIT: the user's work (tempFileTreeList) and shared (commonFileTreeList) folders.
    /// REFER: Params Folder (target), RecordIds, Folder_Before; links the records there (E0010 when the
    /// target is gone). Data: ErrorList.</summary>
    static Response SendToFolder(Request req, Store store)
    {
        if (req.ProcId == "INIT")
        {
            var tree = MainWindow.Trees(store, req.UserId);
            return Response.Ok(new JsonObject
            {
                ["tempFileTreeList"] = tree["tempFileTreeList"]!.DeepClone(),
                ["commonFileTreeList"] = tree["commonFileTreeList"]!.DeepClone(),
            });
        }
        var folder = Folder(store, Store.Cell(Sent(req), "FOLDER_ID"));
        if (folder == null || !Visible(folder, req.UserId) || !LinkTrees.Contains(Store.Cell(folder, "TREE")))
            return Response.Message("E0010");
        return Response.Ok(new JsonObject { ["ErrorList"] = Link(store, req, folder) });
    }

    /// <summary>Params Folder, RecordIds, Folder_Before: records dropped on a my-folder link (RecordToMyFolder)
    /// or an import folder (RecordImport); E0010 when the folder is gone or of another kind.</summary>
    static Response RecordToFolder(Request req, Store store)
    {
        var folder = Folder(store, Store.Cell(Sent(req), "FOLDER_ID"));
        var kind = req.WebApi == "RecordToMyFolder" ? "FolderLink_MyFolder" : "CheckIn";
        if (folder == null || !Visible(folder, req.UserId) || Store.Cell(folder, "FOLDER_TYPE") != kind) return Response.Message("E0010");
        return Response.Ok(new JsonObject { ["ErrorList"] = Link(store, req, folder) });
    }

    /// <summary>The next free id "prefix + number" over the ids of a column (and the stored files), above
    /// this area's own range (the other areas' seed records, added on first use, keep the numbers below it).</summary>
    static string NextId(IEnumerable<string> ids, string prefix, int digits)
    {
        const long Range = 50000;
        var next = ids.Where(i => i.StartsWith(prefix))
            .Select(i => long.TryParse(i.Substring(prefix.Length), out var n) ? n : 0).Append(Range).Max() + 1;
        return prefix + next.ToString("D" + digits);
    }

    /// <summary>ProcId RegisterRecord (an import folder, CheckIn) / 編集中の図面に追加 (an editing folder, 編集中):
    /// Params Folder, the uploaded files. Each file becomes a record of that folder (its bytes stored under a
    /// new FILE_ID; in the editing folder checked out by the user, as drawings still being edited); an empty file (E0099) or a file name the folder already holds (E0009) comes back in
    /// ErrorFiles. E0010 when the folder is gone or of another kind.</summary>
    static Response RegisterFiles(Request req, Store store)
    {
        var folder = Folder(store, Store.Cell(Sent(req), "FOLDER_ID"));
        var kind = req.ProcId == "RegisterRecord" ? "CheckIn" : "編集中";
        if (folder == null || !Visible(folder, req.UserId) || Store.Cell(folder, "FOLDER_TYPE") != kind) return Response.Message("E0010");
        var folderId = Store.Cell(folder, "FOLDER_ID");
        var records = store.Table("records");
        var errors = new JsonArray();
        foreach (var file in (IEnumerable<IFormFile>)req.Files ?? Array.Empty<IFormFile>())
        {
            if (file.Name == "request") continue;
            var name = Path.GetFileName(file.FileName ?? "");
            string error = file.Length == 0 ? "E0099"
                : Alive(store).Any(r => Store.Cell(r, "FOLDER_ID") == folderId && Store.Cell(r, "FILE_NAME") == name) ? "E0009" : null;
            if (error != null)
            {
                errors.Add(new JsonObject { ["RECORD_ID"] = "", ["RECORD_NAME"] = "", ["FILE_NAME"] = name, ["MessageId"] = error, ["ResMessageId"] = error, ["ResMessageArgs"] = new JsonArray(name) });
                continue;
            }
            using var stream = new MemoryStream();
            file.CopyTo(stream);
            var fileId = NextId(records.Select(r => Store.Cell(r, "FILE_ID")).Concat(store.Contents.Keys), "F", 6);
            store.Contents[fileId] = stream.ToArray();
            var recordId = NextId(records.Select(r => Store.Cell(r, "RECORD_ID")), "DR", 7);
            records.Add(new JsonObject
            {
                ["RECORD_ID"] = recordId, ["RECORD_NO"] = "0", ["KAITEI_NO"] = 0, ["RECORD_NAME"] = Path.GetFileNameWithoutExtension(name),
                ["FOLDER_ID"] = folderId, ["ZOKUSEI_GROUP_ID"] = Store.Cell(folder, "ZOKUSEI_GROUP_ID"), ["OWNER"] = req.UserId, ["STATUS"] = "0",
                ["CHECKOUT_USER_ID"] = kind == "編集中" ? req.UserId : "", ["MACHINE_NAME"] = "", ["FILE_ID"] = fileId, ["FILE_NAME"] = name, ["DOC_KIND_KBN"] = Path.GetExtension(name),
                ["FILE_SIZE"] = file.Length.ToString(), ["FILE_NO"] = "", ["PDF_STATUS"] = "0", ["DEL_FLG"] = "0", ["ATTR"] = new JsonObject(),
            });
            store.Log.LogInformation("registered {Record} from {File} in {Folder}", recordId, name, folderId);
        }
        return Response.Ok(new JsonObject { ["ErrorFiles"] = errors });
    }

    /// <summary>Params RecordIds, DelLinkFlg. Deletes (logically) the records the user owns (administrators:
    /// any); others come back in ErrorRecords (E0101). Records still linked in work or shared folders are
    /// only deleted with DelLinkFlg "1" (else Q0012), their links with them.</summary>
    static Response RecordDelete(Request req, Store store)
    {
        var ids = Ids(req, "RecordIds");
        var links = store.Table("main-links");
        var errors = new JsonArray();
        var deletable = new List<JsonObject>();
        foreach (var id in ids)
        {
            var record = Alive(store).FirstOrDefault(r => Store.Cell(r, "RECORD_ID") == id);
            if (record == null) errors.Add(ErrorRow(null, id, "E0009"));
            else if (Store.Cell(record, "OWNER") != req.UserId && !IsAdmin(store, req.UserId)) errors.Add(ErrorRow(record, id, "E0101"));
            else if (Store.Cell(record, "CHECKOUT_USER_ID") != "") errors.Add(ErrorRow(record, id, "E0121"));
            else deletable.Add(record);
        }
        var res = Response.Ok(new JsonObject { ["ErrorRecords"] = errors });
        if (errors.Count > 0) return res;
        var linked = deletable.Where(r => links.Any(l => Store.Cell(l, "RECORD_ID") == Store.Cell(r, "RECORD_ID"))).ToList();
        if (linked.Count > 0 && req.Param("DelLinkFlg") != "1")
        {
            var ask = Response.Message("Q0012", string.Join(", ", linked.Select(r => Store.Cell(r, "RECORD_NAME"))));
            ask.Data["ErrorRecords"] = new JsonArray();
            return ask;
        }
        foreach (var record in deletable)
        {
            record["DEL_FLG"] = "1";
            links.RemoveAll(l => Store.Cell(l, "RECORD_ID") == Store.Cell(record, "RECORD_ID"));
        }
        return res;
    }

    /// <summary>Params RecordIds, FolderId: removes the records' links from that work or shared folder
    /// (records not in it come back in ErrorRecords, E0009).</summary>
    static Response RemoveFromFolder(Request req, Store store)
    {
        var folderId = req.Param("FolderId");
        var folder = Folder(store, folderId);
        if (folder == null || !Visible(folder, req.UserId)) return Response.Message("E0010");
        var links = store.Table("main-links");
        var errors = new JsonArray();
        foreach (var id in Ids(req, "RecordIds"))
        {
            var removed = links.RemoveAll(l => Store.Cell(l, "FOLDER_ID") == folderId && Store.Cell(l, "RECORD_ID") == id);
            if (removed == 0) errors.Add(ErrorRow(Alive(store).FirstOrDefault(r => Store.Cell(r, "RECORD_ID") == id), id, "E0009"));
        }
        return Response.Ok(new JsonObject { ["ErrorRecords"] = errors });
    }

    static string Csv(string value) =>
        value.IndexOfAny(new[] { ',', '"', '\n', '\r' }) >= 0 ? "\"" + value.Replace("\"", "\"\"") + "\"" : value;

    /// <summary>Params Folder_Id, Folder_Type, GamenType "Main": the folder's list as CSV (header = column
    /// names), UTF-8 with BOM.</summary>
    static Response CsvOutput(Request req, Store store)
    {
        var folder = Folder(store, req.Param("Folder_Id"));
        if (folder == null || !Visible(folder, req.UserId)) return Response.Message("E0009", req.Param("Folder_Id") ?? "");
        var columns = Columns(store, folder, req.UserId, store.Lang(req.Language));
        var text = new StringBuilder();
        text.Append(string.Join(",", columns.Select(c => Csv(Store.Cell(c, "ZOKUSEI_KOMOKU_NAME"))))).Append("\r\n");
        foreach (var record in Listed(req, store, folder, columns))
            text.Append(string.Join(",", columns.Select(c => Csv(Value(record, c))))).Append("\r\n");
        var bytes = Encoding.UTF8.GetPreamble().Concat(Encoding.UTF8.GetBytes(text.ToString())).ToArray();
        return new Response { FileBytes = bytes };
    }

    /// <summary>Params FolderId: E0112 when the folder is gone or not the user's to see; else blank.</summary>
    static Response GetMailNoticeFolder(Request req, Store store)
    {
        var folder = Folder(store, req.Param("FolderId"));
        return folder == null || !Visible(folder, req.UserId) ? Response.Message("E0112") : Response.Ok();
    }

    /// <summary>Params RECORD_ID: the record's link URLs (RECORD_ID_URL, DOCUMENT_NO_URL).</summary>
    static Response RecordUrl(Request req, Store store)
    {
        var id = req.Param("RECORD_ID") ?? "";
        var record = Alive(store).FirstOrDefault(r => Store.Cell(r, "RECORD_ID") == id);
        if (record == null) return Response.Message("E0009", id);
        return Response.Ok(new JsonObject
        {
            ["RECORD_ID_URL"] = "dms://record/" + Uri.EscapeDataString(id),
            ["DOCUMENT_NO_URL"] = Store.Cell(record, "FILE_NO") == "" ? "" : "dms://document/" + Uri.EscapeDataString(Store.Cell(record, "FILE_NO")),
        });
    }

    /// <summary>On closing the main window: drops the user's temporary search folders (PFOLDER_ID SEARCH_INIT).</summary>
    static Response ClearDicide(Request req, Store store)
    {
        store.Folders.RemoveAll(f => Store.Cell(f, "PFOLDER_ID") == "SEARCH_INIT" && Store.Cell(f, "FOLDER_OWNER") == req.UserId);
        return Response.Ok();
    }

    /// <summary>ProcId PROC_LOAD (ConfigId, AdminFlg, KeyId): the group's items with the saved layout
    /// (DispColumnList), the sort orders (AscDescList) and the picker tree (ZokuseiGroupList).
    /// PROC_UPDATE (+ RegistList): replaces the layout of (ConfigId, KeyId, user or shared); I0001.</summary>
    static Response Customize(Request req, Store store)
    {
        var config = req.Param("ConfigId") ?? "";
        var key = req.Param("KeyId") ?? "";
        var admin = req.Param("AdminFlg") == "1";
        var owner = admin ? "" : req.UserId;
        var lang = store.Lang(req.Language);
        if (req.ProcId == "PROC_UPDATE")
        {
            if (admin && !IsAdmin(store, req.UserId)) return Response.Message("E0101");
            var table = store.Table("main-dispcustom");
            table.RemoveAll(r => Store.Cell(r, "CONFIG_ID") == config && Store.Cell(r, "KEY_ID") == key && Store.Cell(r, "OWNER") == owner);
            foreach (var row in (req.Params["RegistList"] as JsonArray ?? new JsonArray()).OfType<JsonObject>())
            {
                table.Add(new JsonObject
                {
                    ["CONFIG_ID"] = config, ["KEY_ID"] = key, ["OWNER"] = owner,
                    ["ATTR_GRP_ID"] = Store.Cell(row, "ATTR_GRP_ID"), ["ATTR_ITEM_CODE"] = Store.Cell(row, "ATTR_ITEM_CODE"),
                    ["DISP_ORDER"] = Store.Cell(row, "DISP_ORDER"), ["WIDTH"] = Store.Cell(row, "WIDTH"),
                    ["IS_DISP"] = Store.Cell(row, "IS_DISP"), ["SORT_ORDER"] = Store.Cell(row, "SORT_ORDER"),
                });
            }
            return Response.Message("I0001");
        }
        var items = ItemsOf(store, key, lang);
        var layout = Layout(store, config, key, req.UserId, admin);
        var groupName = Store.Cell(store.Table("zokusei_groups").FirstOrDefault(g => Store.Cell(g, "ZOKUSEI_GROUP_ID") == key), "ZOKUSEI_GROUP_NAME");
        var disp = new JsonArray();
        var position = 0;
        foreach (var item in items)
        {
            var id = Store.Cell(item, "ZOKUSEI_KOMOKU_ID");
            var saved = layout.FirstOrDefault(r => Store.Cell(r, "ATTR_ITEM_CODE") == id);
            position++;
            disp.Add(new JsonObject
            {
                ["ATTR_GRP_ID"] = key, ["ATTR_ITEM_CODE"] = id, ["ZOKUSEI_GROUP_NAME"] = groupName,
                ["ZOKUSEI_KOMOKU_NAME"] = Store.Cell(item, "ZOKUSEI_KOMOKU_NAME"), ["ZOKUSEI_GROUP_ID"] = key, ["ZOKUSEI_KOMOKU_ID"] = id,
                ["WIDTH"] = saved != null && Store.Cell(saved, "WIDTH") != "" ? Store.Cell(saved, "WIDTH") : Store.Cell(item, "WIDTH"),
                ["IS_DISP"] = saved != null ? (Store.Cell(saved, "IS_DISP") == "" ? null : Store.Cell(saved, "IS_DISP")) : layout.Count > 0 ? null : position.ToString(),
                ["SORT_ORDER"] = saved != null ? Store.Cell(saved, "SORT_ORDER") : "0",
            });
        }
        var eng = lang == "ENG";
        var groupTree = new JsonArray { new JsonObject { ["FOLDER_ID"] = key, ["PFOLDER_ID"] = "0", ["FOLDER_NAME"] = groupName, ["Name"] = groupName, ["FOLDER_TYPE"] = "BUNRUI", ["ZOKUSEI_GROUP_ID"] = key } };
        foreach (var item in items)
            groupTree.Add(new JsonObject { ["FOLDER_ID"] = Store.Cell(item, "ZOKUSEI_KOMOKU_ID"), ["PFOLDER_ID"] = key, ["FOLDER_NAME"] = Store.Cell(item, "ZOKUSEI_KOMOKU_NAME"), ["Name"] = Store.Cell(item, "ZOKUSEI_KOMOKU_NAME"), ["FOLDER_TYPE"] = "TEMP_ITEM", ["ZOKUSEI_GROUP_ID"] = key });
        return Response.Ok(new JsonObject
        {
            ["SetFolderName"] = (req.Param("RootFolderName") ?? "") + (groupName == "" ? "" : " > " + groupName),
            ["FilterPass"] = admin ? (req.Param("FilterCommon") ?? "") : (req.Param("FilterUser") ?? ""),
            ["AscDescList"] = new JsonArray
            {
                new JsonObject { ["KUBUN_ID"] = "0", ["KOMOKU_NAME"] = "" },
                new JsonObject { ["KUBUN_ID"] = "1", ["KOMOKU_NAME"] = eng ? "Ascending" : "昇順" },
                new JsonObject { ["KUBUN_ID"] = "2", ["KOMOKU_NAME"] = eng ? "Descending" : "降順" },
            },
            ["ZokuseiGroupList"] = groupTree,
            ["DispColumnList"] = disp,
            ["ReuseCommonFlg"] = !admin && Layout(store, config, key, req.UserId, true).Count > 0 ? "1" : "0",
        });
    }
}
