// Web API server stand-in: the property screen of records (G0004_Property) and the read-only property
// dialog (G0004_Dialog): load, change check, re-read, save with files, attribute groups, history and
// old revisions, main-file replace check (server-api.md §6.1, §6.2).
// A record keeps the values of its own attribute group in ATTR (keys ZOKUSEI_KOMOKU_ID), the ids of the
// groups added on this screen in GROUPS and their values in GROUP_ATTR (group id → item id → value),
// its related files in FILES (FILE_ID, FILE_NAME, DOC_KIND_KBN, SORT_KEY, VALUE_KBN), the class of its main
// file in VALUE_KBN, the time and user of its last save in UPD_DATE / UPD_USER_ID. History rows are in record-history (RECORD_ID, RIREKI_NO, RIREKI_DATE,
// KAITEI_NO, USER_ID, PROC_KBN, PROC_NAIYO, USER_COMMENT, RECORD = the record row at that time).
using System.Globalization;
using System.Text.Json.Nodes;

namespace Server.Handlers;

public static class Property
{
    /// <summary>Message id for a record that is not checked out by the saving user.</summary>
    public const string E_NOT_CHECKED_OUT = "E0010";
    /// <summary>Message id for a record that does not exist (or was deleted).</summary>
    public const string E_NO_RECORD = "E0042";

    const string TimeFormat = "yyyy/MM/dd HH:mm:ss";

    public static void Register(Dictionary<string, Handler> map)
    {
        map.Add("G0004_Property", (req, store) => req.ProcId == "PROC_3" ? Save(req, store) : Init(req, store));
        map.Add("G0004_PropertyFileUpload", Save);
        map.Add("GetProperties", GetProperties);
        map.Add("SearchProperties", SearchGroup);
        map.Add("WEBAPI_PROPERTY", WebApiProperty);
        map.Add("SYS3520", MainFileCheck);
        map.Add("WindowData", WindowData);
    }

    static string Now() => DateTime.Now.ToString(TimeFormat, CultureInfo.InvariantCulture);

    static List<JsonObject> Records(Store store) => store.Table("records");

    static List<JsonObject> History(Store store, string recordId) =>
        store.Table("record-history").Where(h => Store.Cell(h, "RECORD_ID") == recordId)
            .OrderBy(h => int.TryParse(Store.Cell(h, "RIREKI_NO"), out var n) ? n : 0).ToList();

    /// <summary>Appends a history row with a copy of the record as it now stands.</summary>
    public static void AddHistory(Store store, JsonObject record, string userId, string procKbn, string procNaiyo, string comment)
    {
        var id = Store.Cell(record, "RECORD_ID");
        var next = History(store, id).Select(h => int.TryParse(Store.Cell(h, "RIREKI_NO"), out var n) ? n : 0).DefaultIfEmpty(0).Max() + 1;
        store.Table("record-history").Add(new JsonObject
        {
            ["RECORD_ID"] = id, ["RIREKI_NO"] = next, ["RIREKI_DATE"] = Now(), ["KAITEI_NO"] = Store.Cell(record, "KAITEI_NO"),
            ["USER_ID"] = userId, ["PROC_KBN"] = procKbn, ["PROC_NAIYO"] = procNaiyo ?? "", ["USER_COMMENT"] = comment ?? "",
            ["RECORD"] = record.DeepClone(),
        });
    }

    static JsonArray Strings(JsonNode node) =>
        node is JsonArray a ? a : new JsonArray();

    static List<string> Ids(Request req, string key) =>
        Strings(req.Params[key]).Select(n => Request.Text(n) ?? "").Where(s => s != "").ToList();

    /// <summary>UPD_STATUS of a record for a user: 1 checked out by the user, 2 free to check out, 3 checked out by another.</summary>
    static string UpdStatus(JsonObject record, string userId)
    {
        var holder = Store.Cell(record, "CHECKOUT_USER_ID");
        return holder == "" ? "2" : holder == userId ? "1" : "3";
    }

    /// <summary>The attribute groups of a record: its own group first, then the added ones.</summary>
    static List<string> GroupIds(JsonObject record)
    {
        var ids = new List<string> { Store.Cell(record, "ZOKUSEI_GROUP_ID") };
        foreach (var g in Strings(record["GROUPS"]))
        {
            var id = Request.Text(g) ?? "";
            if (id != "" && !ids.Contains(id)) ids.Add(id);
        }
        return ids;
    }

    static JsonObject Values(JsonObject record, string groupId)
    {
        if (groupId == Store.Cell(record, "ZOKUSEI_GROUP_ID"))
            return record["ATTR"] as JsonObject ?? (JsonObject)(record["ATTR"] = new JsonObject());
        var all = record["GROUP_ATTR"] as JsonObject ?? (JsonObject)(record["GROUP_ATTR"] = new JsonObject());
        return all[groupId] as JsonObject ?? (JsonObject)(all[groupId] = new JsonObject());
    }

    /// <summary>The class of an item's value the screen checks it by (1 text, 3 number, 4 date, 5 memo, 7 numbering,
    /// 0 none: check boxes and select lists) from its input type.</summary>
    static string Bunrui(string inputType) => inputType switch { "1" or "" => "1", "2" => "4", "3" => "3", "5" => "5", "7" => "7", _ => "0" };

    /// <summary>One attribute group (Komoku) with its items and, when a record is given, the record's values.</summary>
    static JsonObject Komoku(Store store, string groupId, JsonObject record, int sortNo)
    {
        var group = store.Table("zokusei_groups").FirstOrDefault(g => Store.Cell(g, "ZOKUSEI_GROUP_ID") == groupId);
        var groupName = Store.Cell(group, "ZOKUSEI_GROUP_NAME");
        var values = record != null ? Values(record, groupId) : new JsonObject();
        var items = new JsonArray();
        foreach (var item in store.Table("zokusei_items").Where(i => Store.Cell(i, "ZOKUSEI_GROUP_ID") == groupId && Store.Cell(i, "DEL_FLG") != "1")
                     .OrderBy(i => int.TryParse(Store.Cell(i, "SORT_NO"), out var n) ? n : 0))
        {
            var itemId = Store.Cell(item, "ZOKUSEI_KOMOKU_ID");
            var value = Store.Cell(values, itemId);
            var selects = store.Table("zokusei_select")
                .Where(s => Store.Cell(s, "ZOKUSEI_GROUP_ID") == groupId && Store.Cell(s, "ZOKUSEI_KOMOKU_ID") == itemId)
                .OrderBy(s => int.TryParse(Store.Cell(s, "SORT_NO"), out var n) ? n : 0).ToList();
            var selectList = new JsonArray();
            foreach (var s in selects)
                selectList.Add(new JsonObject { ["ZOKUSEI_SELECT_ID"] = Store.Cell(s, "ZOKUSEI_SELECT_ID"), ["ZOKUSEI_SELECT_VALUE"] = Store.Cell(s, "SELECT_VALUE") });
            var selectId = Store.Cell(selects.FirstOrDefault(s => Store.Cell(s, "SELECT_VALUE") == value), "ZOKUSEI_SELECT_ID");
            items.Add(new JsonObject
            {
                ["ZOKUSEI_GROUP_ID"] = groupId, ["ZOKUSEI_GROUP_NAME"] = groupName,
                ["ZOKUSEI_KOMOKU_ID"] = itemId, ["ZOKUSEI_KOMOKU_NAME"] = Store.Cell(item, "ZOKUSEI_KOMOKU_NAME"),
                ["ZOKUSEI_SELECT_ID"] = selectId, ["ZOKUSEI_VALUE"] = value,
                ["INPUT_TYPE"] = Store.Cell(item, "INPUT_TYPE"), ["INPUT_FORM"] = Store.Cell(item, "INPUT_FORM"),
                ["LENGTH"] = Store.Cell(item, "LENGTH"), ["LENGTH_INT"] = Store.Cell(item, "LENGTH"), ["LENGTH_DEC"] = "0",
                ["IME_MODE"] = Store.Cell(item, "IME_MODE"), ["INPUT_DISABLED_FLG"] = Store.Cell(item, "INPUT_DISABLED_FLG"),
                ["MUST_INPUT_FLG"] = Store.Cell(item, "MUST_INPUT_FLG"), ["SELECT_ONLY_FLG"] = Store.Cell(item, "SELECT_ONLY_FLG"),
                ["EDITABLE_MODE"] = "0", ["MEMO"] = "", ["SELECT_LIST"] = selectList, ["SAIBAN_LIST"] = new JsonArray(),
                ["COMMON_FLG"] = Store.Cell(item, "COMMON_FLG") == "1" ? "1" : "0", ["KOMOKU_BUNRUI"] = Bunrui(Store.Cell(item, "INPUT_TYPE")),
            });
        }
        return new JsonObject
        {
            ["ZOKUSEI_GROUP_ID"] = groupId, ["ZOKUSEI_GROUP_NAME"] = groupName, ["COMMON_FLG"] = "0", ["DEL_FLG"] = "0",
            ["UPD_FLG"] = "0", ["SORT_NO"] = sortNo, ["ZOKUSEI_KOMOKU_LIST"] = items,
        };
    }

    static (string Name, string Ext) SplitName(string fileName, string docKind)
    {
        var ext = docKind != "" ? docKind : Path.GetExtension(fileName);
        var name = ext != "" && fileName.EndsWith(ext, StringComparison.OrdinalIgnoreCase) ? fileName[..^ext.Length] : fileName;
        return (name, ext);
    }

    static JsonObject FileRow(Store store, JsonObject record, string fileId, string fileName, string docKind, string main, int sortKey, string userId, string valueKbn)
    {
        var (name, ext) = SplitName(fileName, docKind);
        var owner = Store.Cell(record, "OWNER");
        return new JsonObject
        {
            ["RECORD_ID"] = Store.Cell(record, "RECORD_ID"), ["RECORD_NAME"] = Store.Cell(record, "RECORD_NAME"),
            ["KAITEI_NO"] = Store.Cell(record, "KAITEI_NO"), ["FILE_ID"] = fileId, ["FILE_NAME"] = name, ["OI_NO"] = "0",
            ["MAIN_FILE_FLG"] = main, ["DOC_KIND_KBN"] = ext, ["PDF_CHANGE_KBN"] = ext.Equals(".pdf", StringComparison.OrdinalIgnoreCase) ? "0" : "1",
            ["FILE_MAKE_TIME"] = "", ["FILE_UPD_TIME"] = Store.Cell(record, "UPD_DATE"),
            ["FILE_MAKE_USER_ID"] = owner, ["FILE_UPD_USER_ID"] = userId != "" ? userId : owner,
            ["FILE_MAKE_USER_NAME"] = store.UserName(owner), ["FILE_UPD_USER_NAME"] = store.UserName(userId != "" ? userId : owner),
            ["LOCAL_PATH"] = "", ["DEL_FLG"] = "0", ["MOD_FLG"] = "0", ["FILE_NAME_DISP"] = name + ext, ["SORT_KEY"] = sortKey,
            ["VALUE_KBN"] = valueKbn, ["KAKUSAKI_KBN"] = "0",
        };
    }

    /// <summary>The Property object of a record (as it stands, or as a history copy holds it).</summary>
    static JsonObject PropertyOf(Store store, JsonObject record, string userId)
    {
        var groups = new JsonArray();
        var sort = 1;
        foreach (var groupId in GroupIds(record)) groups.Add(Komoku(store, groupId, record, sort++));
        var files = new JsonArray();
        if (Store.Cell(record, "FILE_ID") != "")
            files.Add(FileRow(store, record, Store.Cell(record, "FILE_ID"), Store.Cell(record, "FILE_NAME"), Store.Cell(record, "DOC_KIND_KBN"), "1", 0, Store.Cell(record, "UPD_USER_ID"),
                Store.Cell(record, "VALUE_KBN") != "" ? Store.Cell(record, "VALUE_KBN") : "1"));
        foreach (var f in Strings(record["FILES"]).OfType<JsonObject>())
            files.Add(FileRow(store, record, Store.Cell(f, "FILE_ID"), Store.Cell(f, "FILE_NAME"), Store.Cell(f, "DOC_KIND_KBN"), "0",
                int.TryParse(Store.Cell(f, "SORT_KEY"), out var k) ? k : 0, Store.Cell(record, "UPD_USER_ID"),
                Store.Cell(f, "VALUE_KBN") != "" ? Store.Cell(f, "VALUE_KBN") : "9"));
        var id = Store.Cell(record, "RECORD_ID");
        var history = History(store, id);
        var checkin = history.LastOrDefault(h => Store.Cell(h, "PROC_KBN") == "CHECKIN");
        var holder = Store.Cell(record, "CHECKOUT_USER_ID");
        return new JsonObject
        {
            ["RECORD_ID"] = id, ["RECORD_NO"] = Store.Cell(record, "FILE_NO") != "" ? Store.Cell(record, "FILE_NO") : id,
            ["KAITEI_NO"] = Store.Cell(record, "KAITEI_NO"), ["RECORD_NAME"] = Store.Cell(record, "RECORD_NAME"),
            ["RECORD_NAME_MOD"] = Store.Cell(record, "RECORD_NAME"), ["UPD_STATUS"] = UpdStatus(record, userId),
            ["RECORD_STATUS"] = Store.Cell(record, "STATUS") != "" ? Store.Cell(record, "STATUS") : "0",
            ["USER_NAME"] = holder == "" ? "" : store.UserName(holder),
            ["SAIBAN_DATE"] = Store.Cell(record, "SAIBAN_DATE"), ["SAIBAN_USER_NAME"] = store.UserName(Store.Cell(record, "SAIBAN_USER_ID")),
            ["CHECKIN_DATE"] = Store.Cell(checkin, "RIREKI_DATE"), ["CHECKIN_USER_NAME"] = store.UserName(Store.Cell(checkin, "USER_ID")),
            ["UPDATE_USER_ID"] = Store.Cell(record, "UPD_USER_ID"), ["UPDATE_DATE"] = Store.Cell(record, "UPD_DATE"),
            ["KOMOKU_LIST"] = groups, ["KANREN_FILE_LIST"] = files,
        };
    }

    static JsonObject ErrorRow(string recordId, string recordName, string messageId, params string[] args)
    {
        var a = new JsonArray();
        foreach (var s in args) a.Add(s);
        return new JsonObject
        {
            ["RECORD_ID"] = recordId, ["RECORD_NAME"] = recordName, ["MessageId"] = messageId, ["ResMessageId"] = messageId, ["ResMessageArgs"] = a,
        };
    }

    /// <summary>The properties of the asked records (and error rows for the missing ones).</summary>
    static (JsonArray Properties, JsonArray Errors) Read(Store store, IEnumerable<string> ids, string userId)
    {
        var properties = new JsonArray();
        var errors = new JsonArray();
        foreach (var id in ids)
        {
            var record = store.Record(id);
            if (record == null)
            {
                errors.Add(ErrorRow(id, "", E_NO_RECORD, id));
                continue;
            }
            properties.Add(PropertyOf(store, record, userId));
        }
        return (properties, errors);
    }

    /// <summary>procId_PropertyInit: the records of RecordIdList with the lists the screen's combos use.</summary>
    static Response Init(Request req, Store store)
    {
        var ids = Ids(req, "RecordIdList").Distinct().ToList();
        if (req.Param("RegisterModeFlg") == "1" && ids.Count == 0) return Response.Message(E_NO_RECORD, "");
        var (properties, errors) = Read(store, ids, req.UserId);

        var mainKinds = new JsonArray();
        var relatedKinds = new JsonArray();
        foreach (var k in store.Table("property-value-kinds"))
        {
            var row = new JsonObject { ["KOMOKU_ID"] = Store.Cell(k, "KOMOKU_ID"), ["KOMOKU_NAME"] = Store.Cell(k, req.Language == "ENG" ? "ENG" : "JPN"), ["KUBUN_KOMOKU_ID"] = Store.Cell(k, "KOMOKU_ID") };
            (Store.Cell(k, "KIND") == "MAIN" ? mainKinds : relatedKinds).Add(row);
        }
        var groups = new JsonArray();
        foreach (var g in store.Table("zokusei_groups").Where(g => Store.Cell(g, "DEL_FLG") != "1")
                     .OrderBy(g => int.TryParse(Store.Cell(g, "SORT_NO"), out var n) ? n : 0))
            groups.Add(new JsonObject { ["ZOKUSEI_GROUP_NAME"] = Store.Cell(g, "ZOKUSEI_GROUP_NAME"), ["ZOKUSEI_GROUP_CD"] = Store.Cell(g, "ZOKUSEI_GROUP_ID") });
        var kaitei = new JsonArray();
        var rireki = new JsonArray();
        foreach (var id in ids)
        {
            var record = store.Record(id);
            if (record == null) continue;
            kaitei.Add(new JsonObject { ["RECORD_ID"] = id, ["KAITEI_NO"] = Store.Cell(record, "KAITEI_NO") });
            // the states of the record the screen can show, newest (the current one) first: one per history row
            var history = History(store, id);
            if (history.Count == 0)
                rireki.Add(new JsonObject { ["RECORD_ID"] = id, ["RIREKI_NO"] = "", ["KAITEI_NO"] = Store.Cell(record, "KAITEI_NO") });
            foreach (var h in history.AsEnumerable().Reverse())
                rireki.Add(new JsonObject { ["RECORD_ID"] = id, ["RIREKI_NO"] = Store.Cell(h, "RIREKI_NO"), ["KAITEI_NO"] = Store.Cell(h, "KAITEI_NO") });
        }
        return Response.Ok(new JsonObject
        {
            ["ValueKbnMainList"] = mainKinds, ["ValueKbnKanrenList"] = relatedKinds, ["ZokuseiGroupList"] = groups,
            ["KaiteiNoList"] = kaitei, ["RirekiKaiteiNoList"] = rireki, ["Sysdate"] = Now(),
            ["PropertiesList"] = properties, ["ErrorRecords"] = errors,
        });
    }

    /// <summary>GetProperties: CHECK_DIFF (records changed by someone else since the user read them) or RECORD_LIST (re-read).</summary>
    static Response GetProperties(Request req, Store store)
    {
        if (req.Param("SearchType") == "CHECK_DIFF")
        {
            var changed = new JsonArray();
            foreach (var row in Strings(req.Params["PropertiesList"]).OfType<JsonObject>())
            {
                var id = Store.Cell(row, "RECORD_ID");
                if (id.StartsWith("TEMP_")) continue;
                var record = store.Record(id);
                var name = Store.Cell(row, "RECORD_NAME");
                if (record == null)
                {
                    changed.Add(ErrorRow(id, name, E_NO_RECORD, id));
                    continue;
                }
                // saved (UPDATE_DATE) or revised (KAITEI_NO) since the screen read it
                if (Store.Cell(record, "UPD_DATE") != Store.Cell(row, "UPDATE_DATE") || Store.Cell(record, "KAITEI_NO") != Store.Cell(row, "KAITEI_NO"))
                    changed.Add(ErrorRow(id, name, "E0114"));
            }
            return Response.Ok(new JsonObject { ["ErrorRecords"] = changed });
        }
        var (properties, errors) = Read(store, Ids(req, "RecordIdList"), req.UserId);
        return Response.Ok(new JsonObject { ["PropertiesList"] = properties, ["ErrorRecords"] = errors });
    }

    /// <summary>PROC_3: saves names, attribute values, added / removed groups and files of the records the user has checked out
    /// (CheckInFlg "1": and checks them in).</summary>
    static Response Save(Request req, Store store)
    {
        var refresh = new JsonArray();
        var errors = new JsonArray();
        var errorFiles = new JsonArray();
        var uploaded = new JsonArray();
        var items = Strings(req.Params["Files"]).OfType<JsonObject>().ToList();
        foreach (var row in Strings(req.Params["PropertiesList"]).OfType<JsonObject>())
        {
            var id = Store.Cell(row, "RECORD_ID");
            var record = store.Record(id);
            if (record == null)
            {
                errors.Add(ErrorRow(id, Store.Cell(row, "RECORD_NAME"), E_NO_RECORD, id));
                continue;
            }
            if (Store.Cell(record, "CHECKOUT_USER_ID") != req.UserId)
            {
                // records shown but not checked out by the user are not saved (they are sent along unchanged)
                if (Store.Cell(row, "UPD_STATUS") == "1")
                    errors.Add(ErrorRow(id, Store.Cell(record, "RECORD_NAME"), E_NOT_CHECKED_OUT, Store.Cell(record, "RECORD_NAME")));
                continue;
            }
            var name = Store.Cell(row, "RECORD_NAME_MOD");
            if (name != "") record["RECORD_NAME"] = name;
            foreach (var group in Strings(row["KOMOKU_LIST"]).OfType<JsonObject>())
            {
                var groupId = Store.Cell(group, "ZOKUSEI_GROUP_ID");
                if (groupId == "") continue;
                var own = groupId == Store.Cell(record, "ZOKUSEI_GROUP_ID");
                var added = Strings(record["GROUPS"]);
                if (record["GROUPS"] == null) record["GROUPS"] = added;
                if (Store.Cell(group, "DEL_FLG") == "1")
                {
                    if (!own)
                    {
                        foreach (var g in added.Where(g => Request.Text(g) == groupId).ToList()) added.Remove(g);
                        (record["GROUP_ATTR"] as JsonObject)?.Remove(groupId);
                    }
                    continue;
                }
                if (!own && !added.Any(g => Request.Text(g) == groupId)) added.Add(groupId);
                var values = Values(record, groupId);
                foreach (var item in Strings(group["ZOKUSEI_KOMOKU_LIST"]).OfType<JsonObject>())
                {
                    var itemId = Store.Cell(item, "ZOKUSEI_KOMOKU_ID");
                    if (itemId == "") continue;
                    var value = Store.Cell(item, "ZOKUSEI_VALUE");
                    var selectId = Store.Cell(item, "ZOKUSEI_SELECT_ID");
                    if (value == "" && selectId != "")
                        value = Store.Cell(store.Table("zokusei_select").FirstOrDefault(s => Store.Cell(s, "ZOKUSEI_GROUP_ID") == groupId
                            && Store.Cell(s, "ZOKUSEI_KOMOKU_ID") == itemId && Store.Cell(s, "ZOKUSEI_SELECT_ID") == selectId), "SELECT_VALUE");
                    values[itemId] = value;
                }
            }
            SaveFiles(store, req, record, row, items, uploaded, errorFiles);
            record["UPD_DATE"] = Now();
            record["UPD_USER_ID"] = req.UserId;
            if (req.Param("CheckInFlg") == "1")
            {
                // saved and checked in: the user's check-out ends
                record["CHECKOUT_USER_ID"] = "";
                record["MACHINE_NAME"] = "";
                record.Remove("CHECKOUT_BASE");
                record["CHECKIN_DATE"] = Now();
                record["CHECKIN_USER_ID"] = req.UserId;
                AddHistory(store, record, req.UserId, "CHECKIN", req.ProcName, "");
            }
            else
            {
                AddHistory(store, record, req.UserId, "UPDATE", req.ProcName, "");
            }
            refresh.Add(id);
        }
        return Response.Ok(new JsonObject
        {
            ["RefreshRecords"] = refresh, ["UploadedFiles"] = uploaded, ["RegisteredTempRecords"] = new JsonObject(),
            ["ErrorFiles"] = errorFiles, ["ErrorRecords"] = errors,
        });
    }

    /// <summary>The record's files as the screen sent them: new files (LOCAL_PATH) take the uploaded bytes; deleted ones go.</summary>
    static void SaveFiles(Store store, Request req, JsonObject record, JsonObject row, List<JsonObject> items, JsonArray uploaded, JsonArray errorFiles)
    {
        var files = Strings(row["KANREN_FILE_LIST"]).OfType<JsonObject>().ToList();
        if (files.Count == 0) return;
        var id = Store.Cell(record, "RECORD_ID");
        var related = new JsonArray();
        foreach (var f in files)
        {
            var fileId = Store.Cell(f, "FILE_ID");
            var main = Store.Cell(f, "MAIN_FILE_FLG") == "1";
            var fileName = Store.Cell(f, "FILE_NAME") + Store.Cell(f, "DOC_KIND_KBN");
            if (Store.Cell(f, "DEL_FLG") == "1")
            {
                if (main && fileId == Store.Cell(record, "FILE_ID")) { record["FILE_ID"] = ""; record["FILE_NAME"] = ""; record["DOC_KIND_KBN"] = ""; }
                continue;
            }
            var local = Store.Cell(f, "LOCAL_PATH");
            if (local != "")
            {
                // the part of the upload that carries this row's file (same local path, in the order of Params Files)
                var index = items.FindIndex(i => Store.Cell(i, "LocalPath") == local && Store.Cell(i, "RECORD_ID") == id);
                var part = index >= 0 ? req.Files?.GetFile("file" + index) : null;
                if (part == null)
                {
                    errorFiles.Add(new JsonObject
                    {
                        ["RECORD_ID"] = id, ["RECORD_NAME"] = Store.Cell(record, "RECORD_NAME"), ["FILE_NAME"] = fileName,
                        ["MessageId"] = "E0099", ["ResMessageId"] = "E0099", ["ResMessageArgs"] = new JsonArray(fileName),
                    });
                    continue;
                }
                using var stream = new MemoryStream();
                part.CopyTo(stream);
                fileId = Files.NewFileId(store);
                store.Contents[fileId] = stream.ToArray();
                uploaded.Add(new JsonObject { ["RECORD_ID"] = id, ["RECORD_NAME"] = Store.Cell(record, "RECORD_NAME"), ["KAITEI_NO"] = Store.Cell(record, "KAITEI_NO"), ["FILE_ID"] = fileId, ["FILE_NAME"] = fileName, ["DOC_KIND_KBN"] = Store.Cell(f, "DOC_KIND_KBN") });
            }
            if (main)
            {
                record["FILE_ID"] = fileId;
                record["FILE_NAME"] = fileName;
                record["DOC_KIND_KBN"] = Store.Cell(f, "DOC_KIND_KBN");
                record["VALUE_KBN"] = Store.Cell(f, "VALUE_KBN");
                if (store.Contents.TryGetValue(fileId, out var bytes)) record["FILE_SIZE"] = bytes.Length.ToString();
            }
            else
            {
                related.Add(new JsonObject { ["FILE_ID"] = fileId, ["FILE_NAME"] = fileName, ["DOC_KIND_KBN"] = Store.Cell(f, "DOC_KIND_KBN"), ["SORT_KEY"] = Store.Cell(f, "SORT_KEY"), ["VALUE_KBN"] = Store.Cell(f, "VALUE_KBN") });
            }
        }
        record["FILES"] = related;
    }

    /// <summary>SearchProperties GROUP: the empty attribute group (with its items) the screen adds to a record.</summary>
    static Response SearchGroup(Request req, Store store)
    {
        var groupId = req.Param("ZokuseiGroupId") ?? "";
        if (!store.Table("zokusei_groups").Any(g => Store.Cell(g, "ZOKUSEI_GROUP_ID") == groupId && Store.Cell(g, "DEL_FLG") != "1"))
            return Response.Message(E_NO_RECORD, groupId);
        return Response.Ok(new JsonObject { ["Komoku"] = new JsonArray(Komoku(store, groupId, null, 0)) });
    }

    /// <summary>WEBAPI_PROPERTY: PROP_SEL_004 (history list / old revision), PROP_SEL_007 (history snapshot exists), PROP_SEL_009 (user name).</summary>
    static Response WebApiProperty(Request req, Store store)
    {
        switch (req.ProcId)
        {
            case "PROP_SEL_009":
                return Response.Ok(new JsonObject { ["UserName"] = store.UserName(req.Param("UserId") ?? "") });
            case "PROP_SEL_007":
            {
                var exists = History(store, req.Param("RecordId") ?? "").Any(h => Store.Cell(h, "RIREKI_NO") == (req.Param("RirekiNo") ?? ""));
                return Response.Ok(new JsonObject { ["CreatePropRireki"] = exists ? "true" : "false" });
            }
        }
        var recordId = req.Param("RecordId") ?? "";
        if (req.Param("SearchType") == "RECORD") return OldRevision(req, store, recordId, req.Param("RirekiNo") ?? "", "");
        var kinds = new List<string>();
        if (req.Param("Shonin") == "1") kinds.Add("SHONIN");
        if (req.Param("CheckIn") == "1") kinds.Add("CHECKIN");
        if (req.Param("Update") == "1") kinds.Add("UPDATE");
        var table = new JsonArray();
        // oldest first (the screen counts the shown state back from the last row)
        foreach (var h in History(store, recordId).Where(h => kinds.Contains(Store.Cell(h, "PROC_KBN"))))
        {
            table.Add(new JsonObject
            {
                ["RECORD_ID"] = recordId, ["MODE"] = Store.Cell(h, "PROC_KBN") == "UPDATE" ? "UPDATE" : "CHECKIN", ["RIREKI_NO"] = Store.Cell(h, "RIREKI_NO"), ["RIREKI_DATE"] = Store.Cell(h, "RIREKI_DATE"),
                ["KAITEI_NO"] = Store.Cell(h, "KAITEI_NO"), ["KAITEI_NO_DISP"] = Store.Cell(h, "KAITEI_NO"),
                ["TANTO_USER"] = store.UserName(Store.Cell(h, "USER_ID")), ["PROC_NAIYO"] = Store.Cell(h, "PROC_NAIYO"),
                ["USER_COMMENT"] = Store.Cell(h, "USER_COMMENT"),
            });
        }
        return Response.Ok(new JsonObject { ["RecordRireki"] = table });
    }

    /// <summary>The record as a history row holds it (by RIREKI_NO, else the last row of that revision), as Property.</summary>
    static Response OldRevision(Request req, Store store, string recordId, string rirekiNo, string kaiteiNo)
    {
        var history = History(store, recordId);
        var current = store.Record(recordId);
        // the current revision is the record as it stands
        if ((rirekiNo == "" || rirekiNo == "-1") && current != null && (kaiteiNo == "" || kaiteiNo == "-1" || kaiteiNo == Store.Cell(current, "KAITEI_NO")))
            return Response.Ok(new JsonObject { ["Property"] = new JsonArray(PropertyOf(store, current, req.UserId)) });
        var h = history.FirstOrDefault(x => rirekiNo != "" && rirekiNo != "-1" && Store.Cell(x, "RIREKI_NO") == rirekiNo)
            ?? history.LastOrDefault(x => kaiteiNo != "" && kaiteiNo != "-1" && Store.Cell(x, "KAITEI_NO") == kaiteiNo);
        JsonObject record = h?["RECORD"] as JsonObject;
        if (record == null && (rirekiNo == "" || rirekiNo == "-1")) record = store.Record(recordId);
        if (record == null) return Response.Message(E_NO_RECORD, recordId);
        var property = PropertyOf(store, (JsonObject)record.DeepClone(), "");
        property["UPD_STATUS"] = "3";
        if (h != null)
        {
            property["UPDATE_USER_ID"] = Store.Cell(h, "USER_ID");
            property["UPDATE_DATE"] = Store.Cell(h, "RIREKI_DATE");
        }
        return Response.Ok(new JsonObject { ["Property"] = new JsonArray(property) });
    }

    /// <summary>WindowData Property: one revision of a record for the read-only dialog.</summary>
    static Response WindowData(Request req, Store store) =>
        OldRevision(req, store, req.Param("RecordId") ?? "", req.Param("RirekiNo") ?? "", req.Param("KaiteiNo") ?? "");

    /// <summary>SYS3520 GVIRM: may the main file be replaced from this PC (not checked out to another PC)?</summary>
    static Response MainFileCheck(Request req, Store store)
    {
        var fileId = req.Param("FILE_ID") ?? "";
        var record = Records(store).FirstOrDefault(r => Store.Cell(r, "FILE_ID") == fileId && Store.Cell(r, "DEL_FLG") != "1");
        if (record == null) return Response.Message(E_NO_RECORD, fileId);
        var machine = Store.Cell(record, "MACHINE_NAME");
        var pc = req.Param("PC_NAME") ?? "";
        var ok = Store.Cell(record, "CHECKOUT_USER_ID") == req.UserId && (machine == "" || machine == pc);
        return Response.Ok(new JsonObject { ["CHECK_FLAG"] = ok ? "1" : "0", ["DOWNLOAD_PC"] = ok ? "" : machine });
    }
}
