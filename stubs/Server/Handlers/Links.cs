// Web API server stand-in: record links (LINK_RECORD) and the generation expansion of parent/child
// records (G0009_SeiTenkai, SeiTenkai), on the rows of data/links.json over data/records.json.
using System.Text.Json.Nodes;

namespace Server.Handlers;

public static class Links
{
    /// <summary>Message id for a record that does not exist.</summary>
    public const string E_NOT_EXIST = "E0042";
    /// <summary>Message id for a record that has been deleted.</summary>
    public const string E_DELETED = "E0085";
    /// <summary>Message id for a record linked to itself.</summary>
    public const string E_SELF = "E0084";
    /// <summary>Message id for a save with nothing to link.</summary>
    public const string E_NOTHING = "E0071";
    /// <summary>Message id for a finished save.</summary>
    public const string I_DONE = "I0001";

    /// <summary>links.json LINK_KBN: a link from RECORD_ID to LINK_RECORD_ID.</summary>
    const string LINK = "LINK";
    /// <summary>links.json LINK_KBN: RECORD_ID is the parent of LINK_RECORD_ID.</summary>
    const string CHILD = "CHILD";
    /// <summary>The reverse-expansion window: its requests (PgId) expand towards the parents.</summary>
    const string GYAKU_TENKAI = "G0010_GyakuTenkai";

    /// <summary>Fixed grid columns of the expansion window (item id, INPUT_TYPE, WIDTH, the heading of a shown column in
    /// JPN and ENG); ZUBAN_TENKAI is the tree column (sheet column 1).</summary>
    static readonly (string Id, string Type, int Width, string Jpn, string Eng)[] fixedColumns =
    {
        ("RECORD_ID", "7", 0, "", ""), ("ZUBAN_TENKAI", "4", 240, "図番展開", "Drawing expansion"), ("BTN_GYAKU_TENKAI", "8", 70, "", ""),
        ("FILE_IMAGE", "5", 40, "ファイル", "File"), ("RECORD_NAME", "7", 0, "", ""), ("KAITEI_NO", "7", 60, "改訂番号", "Revision no."),
        ("FILE_NAME", "7", 150, "ファイル名", "File name"), ("FILE_UPD_TIME", "7", 0, "", ""), ("CRECORD_COUNT", "7", 0, "", ""),
        ("LEVEL", "7", 0, "", ""), ("CGET_ZUMI", "7", 0, "", ""), ("SECURITY", "7", 0, "", ""), ("FILE_ID", "7", 0, "", ""),
        ("DOC_KIND_KBN", "7", 0, "", ""), ("OI_NO", "7", 0, "", ""),
    };

    public static void Register(Dictionary<string, Handler> map)
    {
        map.Add("LINK_RECORD", LinkRecord);
        map.Add("G0009_SeiTenkai", SeiTenkaiInit);
        map.Add("SeiTenkai", SeiTenkai);
    }

    static JsonObject Record(Store store, string id) =>
        store.Table("records").FirstOrDefault(r => Store.Cell(r, "RECORD_ID") == id && id != "");

    static bool Deleted(JsonObject record) => Store.Cell(record, "DEL_FLG") == "1";

    /// <summary>The message for a record that is missing or deleted, else null.</summary>
    static string Unusable(JsonObject record) => record == null ? E_NOT_EXIST : Deleted(record) ? E_DELETED : null;

    static IEnumerable<JsonObject> Rows(Store store, string kbn) =>
        store.Table("links").Where(l => Store.Cell(l, "LINK_KBN") == kbn);

    // ------------------------------------------------------------ LINK_RECORD

    static Response LinkRecord(Request req, Store store) => req.ProcId switch
    {
        "GET" => GetLinks(req, store),
        "ADD" => AddLinks(req, store),
        "REGIST" => RegistLinks(req, store),
        _ => Response.Fail("E0210", req.ProcId ?? ""),
    };

    /// <summary>Params RECORD_ID. Data: RecordName, LinkList (RECORD_ID / RECORD_NAME of each linked record,
    /// LINK_RECORD_ID, DELETE_FLG "0" = saved).</summary>
    static Response GetLinks(Request req, Store store)
    {
        var id = req.Param("RECORD_ID") ?? "";
        var record = Record(store, id);
        if (Unusable(record) is string error) return Response.Message(error, id);
        var list = new JsonArray();
        foreach (var link in Rows(store, LINK).Where(l => Store.Cell(l, "RECORD_ID") == id))
        {
            var target = Record(store, Store.Cell(link, "LINK_RECORD_ID"));
            if (target == null || Deleted(target)) continue;
            list.Add(new JsonObject
            {
                ["RECORD_ID"] = Store.Cell(target, "RECORD_ID"), ["RECORD_NAME"] = Store.Cell(target, "RECORD_NAME"),
                ["LINK_RECORD_ID"] = Store.Cell(target, "RECORD_ID"), ["DELETE_FLG"] = "0",
            });
        }
        return Response.Ok(new JsonObject { ["RecordName"] = Store.Cell(record, "RECORD_NAME"), ["LinkList"] = list });
    }

    /// <summary>Params RecordList (rows RECORD_ID). Data: AddRecordList (RECORD_ID, RECORD_NAME) of the usable
    /// records, ErrorList (RECORD_ID, MessageId) of the others.</summary>
    static Response AddLinks(Request req, Store store)
    {
        var added = new JsonArray();
        var errors = new JsonArray();
        foreach (var row in (req.Params["RecordList"] as JsonArray ?? new JsonArray()).OfType<JsonObject>())
        {
            var id = Store.Cell(row, "RECORD_ID");
            var record = Record(store, id);
            if (Unusable(record) is string error)
                errors.Add(new JsonObject { ["RECORD_ID"] = id, ["RECORD_NAME"] = Store.Cell(record, "RECORD_NAME"), ["MessageId"] = error, ["ResMessageArgs"] = new JsonArray(id) });
            else
                added.Add(new JsonObject { ["RECORD_ID"] = id, ["RECORD_NAME"] = Store.Cell(record, "RECORD_NAME") });
        }
        return Response.Ok(new JsonObject { ["AddRecordList"] = added, ["ErrorList"] = errors });
    }

    /// <summary>Params RECORD_ID, LinkList (rows RECORD_ID, DELETE_FLG "" = add, "1" = remove).</summary>
    static Response RegistLinks(Request req, Store store)
    {
        var id = req.Param("RECORD_ID") ?? "";
        var record = Record(store, id);
        if (Unusable(record) is string error) return Response.Message(error, id);
        var rows = (req.Params["LinkList"] as JsonArray ?? new JsonArray()).OfType<JsonObject>().ToList();
        if (rows.Count == 0) return Response.Message(E_NOTHING);
        // 先に全行を確かめてから書く
        foreach (var row in rows.Where(r => Store.Cell(r, "DELETE_FLG") != "1"))
        {
            var target = Store.Cell(row, "RECORD_ID");
            if (target == id) return Response.Message(E_SELF, Store.Cell(record, "RECORD_NAME"));
            if (Unusable(Record(store, target)) is string bad) return Response.Message(bad, target);
        }
        var table = store.Table("links");
        foreach (var row in rows)
        {
            var target = Store.Cell(row, "RECORD_ID");
            table.RemoveAll(l => Store.Cell(l, "LINK_KBN") == LINK && Store.Cell(l, "RECORD_ID") == id && Store.Cell(l, "LINK_RECORD_ID") == target);
            if (Store.Cell(row, "DELETE_FLG") != "1")
                table.Add(new JsonObject { ["LINK_KBN"] = LINK, ["RECORD_ID"] = id, ["LINK_RECORD_ID"] = target });
        }
        return Response.Message(I_DONE, req.ProcName ?? "");
    }

    // ------------------------------------------------------------ 世代展開

    /// <summary>The records one generation away: children, or parents for the reverse window.</summary>
    static List<JsonObject> Next(Store store, string id, bool up) =>
        Rows(store, CHILD).Where(l => Store.Cell(l, up ? "LINK_RECORD_ID" : "RECORD_ID") == id)
            .Select(l => Record(store, Store.Cell(l, up ? "RECORD_ID" : "LINK_RECORD_ID")))
            .Where(r => r != null && !Deleted(r)).ToList();

    /// <summary>The columns: the fixed ones, then the attribute items of the root record's group.</summary>
    static JsonArray Columns(Store store, JsonObject root, string lang)
    {
        var columns = new JsonArray();
        foreach (var (id, type, width, jpn, eng) in fixedColumns)
        {
            columns.Add(new JsonObject
            {
                ["ZOKUSEI_GROUP_ID"] = "", ["ZOKUSEI_KOMOKU_ID"] = id, ["ZOKUSEI_KOMOKU_NAME"] = lang == "ENG" ? eng : jpn,
                ["INPUT_TYPE"] = type, ["WIDTH"] = width,
            });
        }
        var group = Store.Cell(root, "ZOKUSEI_GROUP_ID");
        foreach (var item in store.Table("zokusei_items").Where(i => Store.Cell(i, "ZOKUSEI_GROUP_ID") == group)
                     .OrderBy(i => int.TryParse(Store.Cell(i, "SORT_NO"), out var n) ? n : 0))
        {
            columns.Add(new JsonObject
            {
                ["ZOKUSEI_GROUP_ID"] = group, ["ZOKUSEI_KOMOKU_ID"] = Store.Cell(item, "ZOKUSEI_KOMOKU_ID"),
                ["ZOKUSEI_KOMOKU_NAME"] = Store.Cell(item, "ZOKUSEI_KOMOKU_NAME"), ["INPUT_TYPE"] = "7",
                ["WIDTH"] = item["WIDTH"]?.DeepClone() ?? 100,
            });
        }
        return columns;
    }

    /// <summary>One grid row of a record: its fields, the count of the next generation, the user's security and
    /// one cell per attribute item of every group (blank where the record's group has no such item).</summary>
    static JsonObject Row(Store store, Request req, JsonObject record, bool up)
    {
        var user = store.FindUser(req.UserId);
        var own = Store.Cell(user, "PERMISSION_ADM") == "1" || Store.Cell(record, "OWNER") == req.UserId;
        var row = new JsonObject
        {
            ["RECORD_ID"] = Store.Cell(record, "RECORD_ID"), ["KAITEI_NO"] = Store.Cell(record, "KAITEI_NO"),
            ["CRECORD_COUNT"] = Next(store, Store.Cell(record, "RECORD_ID"), up).Count,
            ["SECURITY"] = own ? "7" : "1", ["RECORD_NAME"] = Store.Cell(record, "RECORD_NAME"),
            ["FILE_ID"] = Store.Cell(record, "FILE_ID"), ["FILE_NAME"] = Store.Cell(record, "FILE_NAME"),
            ["DOC_KIND_KBN"] = Store.Cell(record, "DOC_KIND_KBN"), ["OI_NO"] = Store.Cell(record, "OI_NO"),
            ["FILE_UPD_TIME"] = Store.Cell(record, "FILE_UPD_TIME"),
        };
        var attributes = record["ATTR"] as JsonObject;
        foreach (var item in store.Table("zokusei_items"))
        {
            var group = Store.Cell(item, "ZOKUSEI_GROUP_ID");
            var komoku = Store.Cell(item, "ZOKUSEI_KOMOKU_ID");
            row[group + komoku] = group == Store.Cell(record, "ZOKUSEI_GROUP_ID") ? Store.Cell(attributes, komoku) : "";
        }
        return row;
    }

    /// <summary>Params RecordId. Data: ColumnsInfo, RootData (the record's row).</summary>
    static Response SeiTenkaiInit(Request req, Store store)
    {
        var id = req.Param("RecordId") ?? "";
        var record = Record(store, id);
        if (Unusable(record) is string error) return Response.Message(error, id);
        var columns = Columns(store, record, store.Lang(req.Language));
        var up = req.PgId == GYAKU_TENKAI;
        return Response.Ok(new JsonObject
        {
            ["ColumnsInfo"] = columns,
            ["RootData"] = new JsonArray(Row(store, req, record, up)),
        });
    }

    /// <summary>PROC_ID_CHILD: params pRecordId, data ChildData (the next generation).
    /// PROC_ID_CHILD_ALL: params pRecordId, pLevel, data AllChildData (every generation below, with PRECORD_ID and LV).</summary>
    static Response SeiTenkai(Request req, Store store)
    {
        var id = req.Param("pRecordId") ?? "";
        var record = Record(store, id);
        if (Unusable(record) is string error) return Response.Message(error, id);
        var up = req.PgId == GYAKU_TENKAI;
        if (req.ProcId == "PROC_ID_CHILD")
        {
            var children = new JsonArray();
            foreach (var child in Next(store, id, up)) children.Add(Row(store, req, child, up));
            return Response.Ok(new JsonObject { ["ChildData"] = children });
        }
        if (req.ProcId != "PROC_ID_CHILD_ALL") return Response.Fail("E0210", req.ProcId ?? "");
        var all = new JsonArray();
        var level = int.TryParse(req.Param("pLevel"), out var l) ? l : 0;
        void Walk(string parentId, int lv, HashSet<string> path)
        {
            foreach (var child in Next(store, parentId, up))
            {
                var childId = Store.Cell(child, "RECORD_ID");
                // 循環した関係は同じ経路で二度たどらない
                if (!path.Add(childId)) continue;
                var row = Row(store, req, child, up);
                row["PRECORD_ID"] = parentId;
                row["LV"] = lv;
                all.Add(row);
                Walk(childId, lv + 1, path);
                path.Remove(childId);
            }
        }
        Walk(id, level + 1, new HashSet<string> { id });
        return Response.Ok(new JsonObject { ["AllChildData"] = all });
    }
}
