// Web API server stand-in: numbering registration (G0005) and the numbering-rule master (M0006).
using System.Globalization;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace Server.Handlers;

public static class Numbering
{
    /// <summary>Message ids: no rule / no value for a block, a rule that cannot give a number.</summary>
    const string E_NO_VALUE = "E0048";
    const string E_RULE = "E0111";
    /// <summary>Rows one numbering screen may hold.</summary>
    const int MaxCount = 100;
    const string TimeFormat = "yyyy/MM/dd HH:mm:ss";

    public static void Register(Dictionary<string, Handler> map)
    {
        map.Add("G0005_Saiban", Saiban);
        map.Add("CheckFile", CheckFile);
        map.Add("RecordReference", RecordReference);
        map.Add("G0005_ChangeRecordSelected", ChangeRecordSelected);
        map.Add("PUT_REILLYSYS_FILE_CHANGE", MachineChange);
        map.Add("BATCH0006", Batch0006);
        map.Add("SaibanRuleWebAPI", SaibanRuleWebApi);
        // ADMIN serves several masters: this one answers ProcId M0006.
        map.Add("ADMIN/M0006", Admin);
    }

    // ---------------------------------------------------------------- data

    static List<JsonObject> Rules(Store store) => store.Table("saiban-rules");
    static List<JsonObject> Blocks(Store store) => store.Table("saiban-blocks");
    static List<JsonObject> Records(Store store) => store.Table("records");

    static JsonObject Rule(Store store, string id) =>
        Rules(store).FirstOrDefault(r => Store.Cell(r, "SAIBAN_RULE_ID") == id && Store.Cell(r, "DEL_FLG") != "1");

    static IEnumerable<JsonObject> ActiveRules(Store store) =>
        Rules(store).Where(r => Store.Cell(r, "DEL_FLG") != "1" && Store.Cell(r, "SAIBAN_STATE") != "1");

    static List<JsonObject> RuleBlocks(Store store, string ruleId) =>
        Blocks(store).Where(b => Store.Cell(b, "SAIBAN_RULE_ID") == ruleId)
            .OrderBy(b => int.TryParse(Store.Cell(b, "RULE_NO"), out var n) ? n : 0).ToList();

    static List<JsonObject> Items(Store store, string groupId) =>
        store.Table("zokusei_items").Where(i => Store.Cell(i, "ZOKUSEI_GROUP_ID") == groupId)
            .OrderBy(i => int.TryParse(Store.Cell(i, "SORT_NO"), out var n) ? n : 0).ToList();

    static JsonArray Kubun(Store store, string kubunId, string nameCol, string valueCol)
    {
        var list = new JsonArray();
        foreach (var k in store.Table("saiban-kinds").Where(k => Store.Cell(k, "KUBUN_ID") == kubunId))
            list.Add(new JsonObject { [nameCol] = Store.Cell(k, "KOMOKU_NAME"), [valueCol] = Store.Cell(k, "KOMOKU_VALUE") });
        return list;
    }

    static string Now() => DateTime.Now.ToString(TimeFormat, CultureInfo.InvariantCulture);

    static JsonArray Array(IEnumerable<JsonNode> rows)
    {
        var a = new JsonArray();
        foreach (var r in rows) a.Add(r);
        return a;
    }

    // ---------------------------------------------------------------- numbering

    /// <summary>The next number of a rule for one row's attribute values (ZOKUSEI_KOMOKU_ID → value);
    /// null with the message id when the rule cannot give one. The serial block counts on from the last
    /// number used with the same other blocks (kept in saiban-last and found in the records).</summary>
    public static string NextNumber(Store store, JsonObject rule, Dictionary<string, string> values, out string error)
    {
        error = null;
        var ruleId = Store.Cell(rule, "SAIBAN_RULE_ID");
        var blocks = RuleBlocks(store, ruleId);
        if (blocks.Count == 0) { error = E_RULE; return null; }
        string prefix = "", suffix = "";
        JsonObject serial = null;
        foreach (var b in blocks)
        {
            string part;
            switch (Store.Cell(b, "KIND"))
            {
                case "0":
                    part = Store.Cell(b, "CONST_VALUE");
                    break;
                case "1":
                    var format = Store.Cell(b, "DATE_FORMAT");
                    if (format == "") { error = E_RULE; return null; }
                    part = DateTime.Now.ToString(format, CultureInfo.InvariantCulture);
                    break;
                case "2":
                    var item = Store.Cell(b, "ZOKUSEI_KOMOKU_ID");
                    values.TryGetValue(item, out part);
                    if (string.IsNullOrEmpty(part)) { error = E_NO_VALUE; return null; }
                    // 変換表があればその値に置き換える
                    foreach (var c in b["SaibanChangeList"] as JsonArray ?? new JsonArray())
                    {
                        if (c is JsonObject co && Store.Cell(co, "BEFORE_STR") == part && Store.Cell(co, "AFTER_STR") != "") { part = Store.Cell(co, "AFTER_STR"); break; }
                    }
                    break;
                case "3":
                    if (serial != null) { error = E_RULE; return null; }
                    serial = b;
                    continue;
                default:
                    error = E_RULE;
                    return null;
            }
            if (serial == null) prefix += part; else suffix += part;
        }
        if (serial == null) return prefix;

        int Num(string column, int dflt) => int.TryParse(Store.Cell(serial, column), out var n) ? n : dflt;
        int digits = Num("KETA", 1), start = Num("START_NO", 1), max = Num("MAX_VALUE", int.MaxValue), step = Num("ZOUBUN", 1);
        var pad = Store.Cell(serial, "UME_MOJI");
        if (step < 1 || digits < 1) { error = E_RULE; return null; }

        var key = prefix + "\t" + suffix;
        var lastRows = store.Table("saiban-last");
        var lastRow = lastRows.FirstOrDefault(l => Store.Cell(l, "SAIBAN_RULE_ID") == ruleId && Store.Cell(l, "KEY") == key);
        long last = lastRow != null && long.TryParse(Store.Cell(lastRow, "LAST_NO"), out var l0) ? l0 : start - step;
        // 記録に既にある番号の後から振る
        var target = Store.Cell(rule, "ZOKUSEI_KOUMOKU_ID");
        var pattern = new Regex("^" + Regex.Escape(prefix) + "(\\d+)" + Regex.Escape(suffix) + "$");
        foreach (var rec in Records(store).Where(r => Store.Cell(r, "ZOKUSEI_GROUP_ID") == Store.Cell(rule, "ZOKUSEI_GROUP_ID")))
        {
            var m = pattern.Match(Store.Cell(rec["ATTR"] as JsonObject, target));
            if (m.Success && long.TryParse(m.Groups[1].Value, out var used) && used > last) last = used;
        }
        var next = last + step;
        if (next < start) next = start;
        // 最大値を超えたら、循環する連番は開始値に戻る
        if (next > max && Store.Cell(serial, "CYCLE_FLG") == "1") next = start;
        if (next > max) { error = E_RULE; return null; }
        if (lastRow == null)
        {
            lastRow = new JsonObject { ["SAIBAN_RULE_ID"] = ruleId, ["KEY"] = key };
            lastRows.Add(lastRow);
        }
        lastRow["LAST_NO"] = next.ToString();
        var text = next.ToString();
        if (text.Length < digits) text = text.PadLeft(digits, pad == "" ? '0' : pad[0]);
        return prefix + text + suffix;
    }

    // ---------------------------------------------------------------- G0005 numbering registration

    /// <summary>Groups a started rule numbers into, in the group master's order.</summary>
    static List<JsonObject> NumberingGroups(Store store)
    {
        var ids = ActiveRules(store).Select(r => Store.Cell(r, "ZOKUSEI_GROUP_ID")).ToHashSet();
        return store.Table("zokusei_groups").Where(g => Store.Cell(g, "DEL_FLG") != "1" && ids.Contains(Store.Cell(g, "ZOKUSEI_GROUP_ID")))
            .OrderBy(g => int.TryParse(Store.Cell(g, "SORT_NO"), out var n) ? n : 0).ToList();
    }

    /// <summary>The group the numbering screen works in: the one asked for when a rule numbers into it,
    /// else (a blank, as the screen sends it when opened without a group) the first numbering group.</summary>
    static string ScreenGroup(List<JsonObject> groups, string groupId) =>
        groups.Count == 0 || groups.Any(g => Store.Cell(g, "ZOKUSEI_GROUP_ID") == groupId) ? groupId : Store.Cell(groups[0], "ZOKUSEI_GROUP_ID");

    static JsonObject GroupRule(Store store, string groupId) =>
        ActiveRules(store).FirstOrDefault(r => Store.Cell(r, "ZOKUSEI_GROUP_ID") == groupId);

    /// <summary>STATUS of a record on the numbering screen: "0" not numbered, "1" numbered without a
    /// file, "2" checked out by the user, "3" numbered with a file.</summary>
    static string Status(JsonObject rec, string number, string userId)
    {
        if (number == "") return "0";
        if (Store.Cell(rec, "CHECKOUT_USER_ID") == userId && userId != "") return "2";
        return Store.Cell(rec, "FILE_ID") == "" ? "1" : "3";
    }

    /// <summary>One row of SaibanList for a record (or for a local file when rec is null).</summary>
    static JsonObject SaibanRow(Store store, string groupId, JsonObject rec, string no, string fileName, string localPath, string userId)
    {
        var rule = GroupRule(store, groupId);
        var target = Store.Cell(rule, "ZOKUSEI_KOUMOKU_ID");
        var attr = rec != null && Store.Cell(rec, "ZOKUSEI_GROUP_ID") == groupId ? rec["ATTR"] as JsonObject : null;
        var number = Store.Cell(attr, target);
        var values = new JsonArray();
        foreach (var item in Items(store, groupId))
        {
            var komoku = Store.Cell(item, "ZOKUSEI_KOMOKU_ID");
            var value = Store.Cell(attr, komoku);
            var select = store.Table("zokusei_select").FirstOrDefault(s => Store.Cell(s, "ZOKUSEI_GROUP_ID") == groupId
                && Store.Cell(s, "ZOKUSEI_KOMOKU_ID") == komoku && Store.Cell(s, "SELECT_VALUE") == value && value != "");
            values.Add(new JsonObject
            {
                ["ZOKUSEI_GROUP_ID"] = groupId, ["ZOKUSEI_KOMOKU_ID"] = komoku, ["INPUT_TYPE"] = Store.Cell(item, "INPUT_TYPE"),
                ["ZOKUSEI_SELECT_ID"] = select != null ? Store.Cell(select, "ZOKUSEI_SELECT_ID") : "", ["ZOKUSEI_VALUE"] = value,
            });
        }
        return new JsonObject
        {
            ["NO"] = no,
            ["RECORD_ID"] = Store.Cell(rec, "RECORD_ID"),
            ["KAITEI_NO"] = Store.Cell(rec, "KAITEI_NO"),
            ["OI_NO"] = "",
            ["FILE_ID"] = Store.Cell(rec, "FILE_ID"),
            ["ZUMEN_NAME"] = Store.Cell(rec, "RECORD_NAME"),
            ["LOCAL_PATH"] = localPath ?? "",
            ["FILE_NAME"] = rec != null && Store.Cell(rec, "FILE_NAME") != "" ? Store.Cell(rec, "FILE_NAME") : fileName ?? "",
            ["DOC_KIND_KBN"] = rec != null ? Store.Cell(rec, "DOC_KIND_KBN") : Path.GetExtension(fileName ?? ""),
            ["PDF_CHANGE_KBN"] = "0",
            ["LAST_DL_FLG"] = "0",
            ["STATUS"] = rec == null ? "0" : Status(rec, number, userId),
            ["SAIBAN_VALUE"] = number,
            ["zokuseiValueList"] = values,
        };
    }

    /// <summary>The record a screen row stands for: by RECORD_ID, FILE_ID, or a file named after its number.</summary>
    static JsonObject FindRecord(Store store, string recordId, string fileId, string fileName)
    {
        var live = Records(store).Where(r => Store.Cell(r, "DEL_FLG") != "1").ToList();
        if (recordId != "") return live.FirstOrDefault(r => Store.Cell(r, "RECORD_ID") == recordId);
        if (fileId != "") return live.FirstOrDefault(r => Store.Cell(r, "FILE_ID") == fileId);
        if (fileName == "") return null;
        var stem = Path.GetFileNameWithoutExtension(fileName);
        return live.FirstOrDefault(r => Store.Cell(r, "FILE_NAME") == fileName)
            ?? live.FirstOrDefault(r => stem != "" && Store.Cell(r, "FILE_NO") == stem);
    }

    /// <summary>The load answer of the numbering screen for a group and rows (NO, RECORD_ID, FILE_ID, FILE_NAME, LOCAL_PATH).</summary>
    static Response LoadAnswer(Store store, Request req, string groupId, IEnumerable<JsonObject> rows)
    {
        var groups = NumberingGroups(store);
        if (groups.Count == 0) return Response.Message("E0008");
        groupId = ScreenGroup(groups, groupId);

        var list = new JsonArray();
        int no = 0;
        foreach (var row in rows)
        {
            if (no >= MaxCount) break;
            no++;
            var rec = FindRecord(store, Store.Cell(row, "RECORD_ID"), Store.Cell(row, "FILE_ID"), Store.Cell(row, "FILE_NAME"));
            list.Add(SaibanRow(store, groupId, rec, no.ToString(), Store.Cell(row, "FILE_NAME"), Store.Cell(row, "LOCAL_PATH"), req.UserId));
        }
        var columns = new JsonArray();
        foreach (var item in Items(store, groupId)) columns.Add(item.DeepClone());
        var data = new JsonObject
        {
            ["ZokuseiGroupList"] = Array(groups.Select(g => (JsonNode)new JsonObject
            {
                ["ZOKUSEI_GROUP_ID"] = Store.Cell(g, "ZOKUSEI_GROUP_ID"), ["ZOKUSEI_GROUP_NAME"] = Store.Cell(g, "ZOKUSEI_GROUP_NAME"),
                ["SHONIN_FLG"] = Store.Cell(g, "SHONIN_FLG") == "1" ? "1" : "0",
            })),
            ["ZokuseiGroupId"] = groupId,
            ["DispColumnList"] = columns,
            ["SaibanList"] = list,
            ["ValueKbnMainList"] = Array(Kubun(store, "PDF_CHANGE", "KOMOKU_NAME", "KOMOKU_ID").Select(n => n.DeepClone())),
            ["ShoninFlgInfo"] = new JsonObject { ["DISP_FLG"] = "0", ["ZOKUSEI_KOMOKU_ID"] = "" },
            ["SaibanRuleList"] = Array(ActiveRules(store).Select(r => (JsonNode)new JsonObject
            {
                ["SAIBAN_RULE_ID"] = Store.Cell(r, "SAIBAN_RULE_ID"), ["NAME"] = Store.Cell(r, "NAME"),
                ["ZOKUSEI_GROUP_ID"] = Store.Cell(r, "ZOKUSEI_GROUP_ID"), ["ZOKUSEI_KOUMOKU_ID"] = Store.Cell(r, "ZOKUSEI_KOUMOKU_ID"),
            })),
            ["MaxCount"] = MaxCount,
            ["Sysdate"] = Now(),
            ["MinKaiteiNo"] = "0",
        };
        var total = rows.Count();
        var res = total > MaxCount ? Response.Message("E0104", "採番", MaxCount.ToString()) : Response.Ok();
        res.Data = data;
        return res;
    }

    /// <summary>PROC_SEARCH: load / change group (ZOKUSEI_GROUP_ID, FileListForSerach, FOLDER_ID);
    /// PROC_UPDATE: number the rows of SaibanList.</summary>
    static Response Saiban(Request req, Store store)
    {
        if (req.ProcId == "PROC_UPDATE") return Number(req, store);
        var rows = (req.Params["FileListForSerach"] as JsonArray ?? new JsonArray()).OfType<JsonObject>().ToList();
        return LoadAnswer(store, req, req.Param("ZOKUSEI_GROUP_ID") ?? "", rows);
    }

    /// <summary>Numbers each row of SaibanList (DmsSaibanItem) by the group's rule: a row without a
    /// record gets a new record in FOLDER_ID; the number goes into the rule's target item.
    /// Data: SaibanList (the numbered rows, NO = grid row), ErrorList (rows that could not be numbered).</summary>
    static Response Number(Request req, Store store)
    {
        var groupId = ScreenGroup(NumberingGroups(store), req.Param("ZOKUSEI_GROUP_ID") ?? "");
        var folderId = req.Param("FOLDER_ID") ?? "";
        var items = (req.Params["SaibanList"] as JsonArray ?? new JsonArray()).OfType<JsonObject>().ToList();
        if (items.Count == 0) return Response.Message("E0076");

        var done = new JsonArray();
        var errors = new JsonArray();
        foreach (var item in items)
        {
            var no = Store.Cell(item, "NO");
            var values = new Dictionary<string, string>();
            string ruleId = "";
            foreach (var v in (item["ZOKUSEI_VALUE_LIST"] as JsonArray ?? new JsonArray()).OfType<JsonObject>())
            {
                var value = Store.Cell(v, "ZOKUSEI_VALUE");
                if (value == "") value = Store.Cell(v, "ZOKUSEI_SELECT_ID");
                values[Store.Cell(v, "ZOKUSEI_KOMOKU_ID")] = value;
                if (Store.Cell(v, "SAIBAN_RULE_ID") != "") ruleId = Store.Cell(v, "SAIBAN_RULE_ID");
            }
            var rule = ruleId != "" ? Rule(store, ruleId) : GroupRule(store, groupId);
            var rec = Store.Cell(item, "RECORD_ID") is var rid && rid != "" ? FindRecord(store, rid, "", "") : null;
            string error = null, number = null;
            if (rule == null) error = E_NO_VALUE;
            else if (rec != null && Store.Cell(rec["ATTR"] as JsonObject, Store.Cell(rule, "ZOKUSEI_KOUMOKU_ID")) != "") error = "E0027";
            else number = NextNumber(store, rule, values, out error);
            if (error != null)
            {
                errors.Add(new JsonObject
                {
                    ["RECORD_ID"] = Store.Cell(rec, "RECORD_ID"), ["RECORD_NAME"] = "No." + no, ["FILE_ID"] = Store.Cell(item, "FILE_ID"),
                    ["MessageId"] = error, ["ResMessageId"] = error, ["ResMessageArgs"] = new JsonArray(error == "E0027" ? "No." + no : ""),
                });
                continue;
            }
            var target = Store.Cell(rule, "ZOKUSEI_KOUMOKU_ID");
            values[target] = number;
            if (rec == null)
            {
                var records = Records(store);
                var next = records.Select(r => int.TryParse(Store.Cell(r, "RECORD_ID").TrimStart('D', 'R'), out var n) ? n : 0)
                    .DefaultIfEmpty(0).Max() + 1;
                rec = new JsonObject
                {
                    ["RECORD_ID"] = "DR" + next.ToString("D7"), ["RECORD_NO"] = "0", ["KAITEI_NO"] = 0, ["RECORD_NAME"] = number,
                    ["FOLDER_ID"] = folderId, ["ZOKUSEI_GROUP_ID"] = groupId, ["OWNER"] = req.UserId, ["STATUS"] = "0",
                    ["CHECKOUT_USER_ID"] = "", ["MACHINE_NAME"] = "", ["FILE_ID"] = "", ["FILE_NAME"] = "", ["DOC_KIND_KBN"] = "",
                    ["FILE_SIZE"] = "0", ["FILE_NO"] = "", ["PDF_STATUS"] = "0", ["DEL_FLG"] = "0", ["ATTR"] = new JsonObject(),
                };
                records.Add(rec);
            }
            var attr = rec["ATTR"] as JsonObject ?? new JsonObject();
            rec["ATTR"] = attr;
            foreach (var kv in values) if (kv.Key != "") attr[kv.Key] = kv.Value;
            rec["FILE_NO"] = number;
            store.Log.LogInformation("numbered {Record}: {Number}", Store.Cell(rec, "RECORD_ID"), number);
            done.Add(SaibanRow(store, Store.Cell(rec, "ZOKUSEI_GROUP_ID"), rec, no, "", "", req.UserId));
        }
        var res = Response.Ok();
        res.Data["SaibanList"] = done;
        res.Data["ErrorList"] = errors;
        return res;
    }

    /// <summary>Params FOLDER_ID, FILE_ID. Data CheckFile: the file id when a record holds that file, else null.</summary>
    static Response CheckFile(Request req, Store store)
    {
        var rec = FindRecord(store, "", req.Param("FILE_ID") ?? "", "");
        var res = Response.Ok();
        res.Data["CheckFile"] = rec == null || Store.Cell(rec, "FILE_ID") == "" ? null : Store.Cell(rec, "FILE_ID");
        return res;
    }

    /// <summary>Params FILE_ID (+ the screen's ZokuseiGroupList): the load answer for the record holding that file.</summary>
    static Response RecordReference(Request req, Store store)
    {
        var rec = FindRecord(store, "", req.Param("FILE_ID") ?? "", "");
        if (rec == null) return Response.Message("E0010");
        var row = new JsonObject { ["RECORD_ID"] = Store.Cell(rec, "RECORD_ID") };
        return LoadAnswer(store, req, Store.Cell(rec, "ZOKUSEI_GROUP_ID"), new[] { row });
    }

    /// <summary>Params FOLDER_ID, FILE_ID, CONTROL_SOUSA_PICKED: the load answer for that file's row.</summary>
    static Response ChangeRecordSelected(Request req, Store store)
    {
        var rec = FindRecord(store, "", req.Param("FILE_ID") ?? "", "");
        var row = new JsonObject { ["RECORD_ID"] = Store.Cell(rec, "RECORD_ID"), ["FILE_ID"] = req.Param("FILE_ID") ?? "" };
        return LoadAnswer(store, req, rec != null ? Store.Cell(rec, "ZOKUSEI_GROUP_ID") : "", new[] { row });
    }

    /// <summary>P_UPDATE: Params FILE_ID, LOCAL_MACHINE: a file the user has checked out moves to this PC.</summary>
    static Response MachineChange(Request req, Store store)
    {
        var rec = FindRecord(store, "", req.Param("FILE_ID") ?? "", "");
        if (rec == null || Store.Cell(rec, "CHECKOUT_USER_ID") != req.UserId) return Response.Message("E0010");
        rec["MACHINE_NAME"] = req.Param("LOCAL_MACHINE") ?? "";
        return Response.Ok();
    }

    // ---------------------------------------------------------------- M0006 numbering-rule master

    /// <summary>INIT without a group: the screen's lists; INIT with ZOKUSEI_GROUP_ID: tables only (read
    /// as a DataSet); CHECK (SAIBAN_RULE_ID): the rule's state.</summary>
    static Response Batch0006(Request req, Store store)
    {
        var groupId = req.Param("ZOKUSEI_GROUP_ID");
        if (req.ProcId == "CHECK")
        {
            var id = req.Param("SAIBAN_RULE_ID");
            var rules = Rules(store).Where(r => id == null || Store.Cell(r, "SAIBAN_RULE_ID") == id).ToList();
            var res = Response.Ok();
            res.Data["TableName"] = Array(rules.Select(r => (JsonNode)new JsonObject
            { ["SAIBAN_RULE_ID"] = Store.Cell(r, "SAIBAN_RULE_ID"), ["DEL_FLG"] = Store.Cell(r, "DEL_FLG") }));
            res.Data["RequestData"] = Array(rules.Select(r => (JsonNode)new JsonObject
            {
                ["RULE_NAME"] = Store.Cell(r, "NAME"), ["REMARK_SETUMEI"] = Store.Cell(r, "SETUMEI"),
                ["DEL_FLG"] = Store.Cell(r, "DEL_FLG"), ["DATE_UPDATE"] = Store.Cell(r, "DATE_UPDATE"),
            }));
            return res;
        }
        var groups = store.Table("zokusei_groups").Where(g => Store.Cell(g, "DEL_FLG") != "1")
            .OrderBy(g => int.TryParse(Store.Cell(g, "SORT_NO"), out var n) ? n : 0).ToList();
        if (!string.IsNullOrEmpty(groupId))
        {
            var group = groups.FirstOrDefault(g => Store.Cell(g, "ZOKUSEI_GROUP_ID") == groupId);
            if (group == null) return Response.Message("E0008");
            var items = Items(store, groupId);
            var res = Response.Ok();
            res.Data["TableName"] = new JsonArray(new JsonObject
            { ["ZOKUSEI_GROUP_ID"] = groupId, ["ZOKUSEI_GROUP_NAME"] = Store.Cell(group, "ZOKUSEI_GROUP_NAME") });
            res.Data["DM_OUT_ZOKUSEI_KOMOKU"] = OutItems(items);
            res.Data["DM_SETUBI_ZOKUSEI_KOMOKU"] = Array(items.Select((i, n) => (JsonNode)new JsonObject
            {
                ["ZOKUSEI_GROUP_NAME"] = Store.Cell(group, "ZOKUSEI_GROUP_NAME"), ["ZOKUSEI_NAME"] = Store.Cell(i, "ZOKUSEI_KOMOKU_NAME"),
                ["KBN_SETUBI"] = Store.Cell(i, "ZOKUSEI_KOMOKU_ID"), ["SYMBOL"] = Store.Cell(i, "ZOKUSEI_KOMOKU_ID"),
                ["OUT_ZOKUSEI_NUM"] = (n + 1).ToString(), ["ZOKUSEI_NUM"] = items.Count.ToString(),
            }));
            return res;
        }
        var data = new JsonObject
        {
            ["SaibanIdList"] = SaibanIdList(store, "SAIBAN_NAME", "SAIBAN_ID"),
            ["ZokuseiGroupList"] = Array(groups.Select(g => (JsonNode)new JsonObject
            {
                ["ZOKUSEI_GROUP_ID"] = Store.Cell(g, "ZOKUSEI_GROUP_ID"), ["ZOKUSEI_GROUP_NAME"] = Store.Cell(g, "ZOKUSEI_GROUP_NAME"),
                ["ZOKUSEIGROUP_ID"] = Store.Cell(g, "ZOKUSEI_GROUP_ID"), ["ZOKUSEI_GROUP_RID"] = Store.Cell(g, "ZOKUSEI_GROUP_ID"),
                ["BLOCK_ZOKUSEI_FLG"] = "0", ["BLOCK_NUM"] = "9", ["MASTER_KEY"] = "1", ["IS_ABSTRACT"] = "0",
            })),
            ["ValueKbnList"] = Kubun(store, "BLOCK_KIND", "KOMOKU_NAME", "KOMOKU_VALUE"),
            ["DateFormatList"] = Kubun(store, "DATE_FORMAT", "KUBUN_NAME", "KUBUN_VALUE"),
            ["Sysdate"] = Now(),
        };
        return Response.Ok(data);
    }

    /// <summary>Attribute items as the rule screen lists them (by group, in order; the value dialog's key TBM_ZOKUSEI_KOMOKU_ID).</summary>
    static JsonArray OutItems(IEnumerable<JsonObject> items) =>
        Array(items.Select(i => (JsonNode)new JsonObject
        {
            ["ZOKUSEI_GROUP_ID"] = Store.Cell(i, "ZOKUSEI_GROUP_ID"), ["ZOKUSEI_KOMOKU_ID"] = Store.Cell(i, "ZOKUSEI_KOMOKU_ID"),
            ["TBM_ZOKUSEI_KOMOKU_ID"] = Store.Cell(i, "ZOKUSEI_KOMOKU_ID"), ["ZOKUSEI_KOMOKU_NAME"] = Store.Cell(i, "ZOKUSEI_KOMOKU_NAME"),
            ["INPUT_TYPE"] = Store.Cell(i, "INPUT_TYPE"), ["DISP_ORDER"] = int.TryParse(Store.Cell(i, "SORT_NO"), out var n) ? n : 0,
        }));

    static JsonArray SaibanIdList(Store store, string nameCol, string idCol) =>
        Array(Rules(store).Where(r => Store.Cell(r, "DEL_FLG") != "1").Select(r => (JsonNode)new JsonObject
        { [nameCol] = Store.Cell(r, "NAME"), [idCol] = Store.Cell(r, "SAIBAN_RULE_ID") }));

    /// <summary>The rule screen's block columns (its _ruleList) and the master's column each one stands for.</summary>
    static readonly (string Screen, string Master)[] BlockColumns =
    {
        ("SET_TYPE", "KIND"), ("FINALSTATIC", "CONST_VALUE"), ("SERIALNO", "DATE_FORMAT"), ("ZOKUSEI_KOMOKU_ID", "ZOKUSEI_KOMOKU_ID"),
        ("ATTRVALUE", "KETA"), ("START_NO", "START_NO"), ("MAX_VALUE", "MAX_VALUE"), ("ZOUBUN", "ZOUBUN"),
        ("UME_MOJI", "UME_MOJI"), ("CYCLE_FLG", "CYCLE_FLG"), ("KEY_SET_JUDGE", "KEY_SET"),
    };

    /// <summary>The screen shows a date block by its format's name (DateFormatList KUBUN_NAME); the master keeps the format.</summary>
    static string DateFormatName(Store store, string format) =>
        store.Table("saiban-kinds").Where(k => Store.Cell(k, "KUBUN_ID") == "DATE_FORMAT" && Store.Cell(k, "KOMOKU_VALUE") == format)
            .Select(k => Store.Cell(k, "KOMOKU_NAME")).FirstOrDefault() ?? format;

    static string DateFormatValue(Store store, string name) =>
        store.Table("saiban-kinds").Where(k => Store.Cell(k, "KUBUN_ID") == "DATE_FORMAT" && Store.Cell(k, "KOMOKU_NAME") == name)
            .Select(k => Store.Cell(k, "KOMOKU_VALUE")).FirstOrDefault() ?? name;

    /// <summary>The rule, its blocks and their conversions as the rule screen reads them.</summary>
    static void RuleTables(Store store, JsonObject rule, JsonObject data)
    {
        var id = Store.Cell(rule, "SAIBAN_RULE_ID");
        data["SaibanList"] = new JsonArray(new JsonObject
        {
            ["SAIBAN_RULE_ID"] = id, ["RULE_NAME"] = Store.Cell(rule, "NAME"), ["RULE_HELP"] = Store.Cell(rule, "SETUMEI"),
            // 利用属性グループ = ZOKUSEIGROUP_ID、番号を書く属性グループ = D_ZOKUSEIGROUP_ID
            ["ZOKUSEIGROUP_ID"] = Store.Cell(rule, "USE_ZOKUSEI_GROUP_ID"), ["D_ZOKUSEIGROUP_ID"] = Store.Cell(rule, "ZOKUSEI_GROUP_ID"),
            ["ZOKUSEI_KOMOKU_ID"] = Store.Cell(rule, "ZOKUSEI_KOUMOKU_ID"),
            ["AVAILABLE_JUDGE"] = Store.Cell(rule, "SAIBAN_STATE") == "1" ? "0" : "1", ["SAIBAN_STATE"] = Store.Cell(rule, "SAIBAN_STATE"),
            // 変更の有無を調べる列 (KEY_SET_FLG "1" = 編集できる)
            ["KEY_SET_FLG"] = "1", ["RULE_SETSUMEI"] = Store.Cell(rule, "SETUMEI"), ["USE_ZOKU_GROUP"] = Store.Cell(rule, "USE_ZOKUSEI_GROUP_ID"),
            ["KEY_ZOKU_GROUP"] = Store.Cell(rule, "ZOKUSEI_GROUP_ID"), ["KEY_ZOKU_KOMOKU"] = Store.Cell(rule, "ZOKUSEI_KOUMOKU_ID"),
            ["DATE_UPDATE"] = Store.Cell(rule, "DATE_UPDATE"),
        });
        var blocks = new JsonArray();
        var changes = new JsonArray();
        foreach (var b in RuleBlocks(store, id))
        {
            var row = new JsonObject { ["LINE_NO"] = Store.Cell(b, "RULE_NO") };
            foreach (var (screen, master) in BlockColumns) row[screen] = Store.Cell(b, master);
            row["SERIALNO"] = Store.Cell(b, "DATE_FORMAT") == "" ? "" : DateFormatName(store, Store.Cell(b, "DATE_FORMAT"));
            var list = b["SaibanChangeList"] as JsonArray ?? new JsonArray();
            row["ATTRARRIMG"] = "";
            row["EXCHANGE_JUDGE"] = list.Count > 0 ? "1" : "0";
            row["INSERT_USER_ACCOUNT"] = Store.Cell(rule, "INSERT_USER_ACCOUNT");
            row["INSERT_DATETIME"] = Store.Cell(rule, "DATE_UPDATE");
            row["SYSTEM_UPDATE_DATETIME"] = Store.Cell(rule, "DATE_UPDATE");
            blocks.Add(row);
            // 変換表はブロック (LINE_NO) ごとに一つの表
            if (list.Count > 0) changes.Add(new JsonObject { ["LINE_NO"] = Store.Cell(b, "RULE_NO"), ["SaibanChangeList"] = list.DeepClone() });
        }
        data["SaibanRuleList"] = blocks;
        data["SaibanChangeList"] = changes;
    }

    /// <summary>The blocks sent by the rule screen (SaibanRuleList: its _ruleList columns, a date block by
    /// its format's name, the conversions BEFORE_STR → AFTER_STR) in the master's form.</summary>
    static List<JsonObject> ReadBlocks(Store store, Request req, string ruleId)
    {
        var list = new List<JsonObject>();
        foreach (var b in (req.Params["SaibanRuleList"] as JsonArray ?? new JsonArray()).OfType<JsonObject>())
        {
            var row = new JsonObject { ["SAIBAN_RULE_ID"] = ruleId, ["RULE_NO"] = Store.Cell(b, "LINE_NO") };
            foreach (var (screen, master) in BlockColumns) row[master] = Store.Cell(b, screen);
            row["DATE_FORMAT"] = DateFormatValue(store, Store.Cell(b, "SERIALNO"));
            var changes = new JsonArray();
            foreach (var c in (b["SaibanChangeList"] as JsonArray ?? new JsonArray()).OfType<JsonObject>())
            {
                if (Store.Cell(c, "AFTER_STR") == "") continue;
                changes.Add(new JsonObject { ["BEFORE_STR"] = Store.Cell(c, "BEFORE_STR"), ["AFTER_STR"] = Store.Cell(c, "AFTER_STR"), ["REM"] = Store.Cell(c, "REM") });
            }
            row["SaibanChangeList"] = changes;
            list.Add(row);
        }
        return list;
    }

    /// <summary>A block list's first mistake as a message id, or null.</summary>
    static string CheckBlocks(List<JsonObject> blocks)
    {
        if (blocks.Count == 0 || blocks.Count(b => Store.Cell(b, "KIND") == "3") != 1) return E_RULE;
        foreach (var b in blocks)
        {
            switch (Store.Cell(b, "KIND"))
            {
                case "0": if (Store.Cell(b, "CONST_VALUE") == "") return E_RULE; break;
                case "1": if (Store.Cell(b, "DATE_FORMAT") == "") return E_RULE; break;
                case "2": if (Store.Cell(b, "ZOKUSEI_KOMOKU_ID") == "") return E_RULE; break;
                case "3":
                    if (!int.TryParse(Store.Cell(b, "KETA"), out var k) || k < 1
                        || !int.TryParse(Store.Cell(b, "START_NO"), out var s) || !int.TryParse(Store.Cell(b, "ZOUBUN"), out var z) || z < 1
                        || (Store.Cell(b, "MAX_VALUE") != "" && (!int.TryParse(Store.Cell(b, "MAX_VALUE"), out var m) || m < s)))
                        return E_RULE;
                    break;
                default: return E_RULE;
            }
        }
        return null;
    }

    /// <summary>ProcId M0006, ProcType Regist / Update / Delete of a numbering rule.</summary>
    static Response Admin(Request req, Store store)
    {
        var type = req.Param("ProcType") ?? "";
        var rules = Rules(store);
        var id = req.Param("SAIBAN_RULE_ID") ?? "";
        if (type == "Delete")
        {
            var rule = Rule(store, id);
            if (rule == null) return Response.Message("E0003", req.ProcName ?? "", id);
            rule["DEL_FLG"] = "1";
            Blocks(store).RemoveAll(b => Store.Cell(b, "SAIBAN_RULE_ID") == id);
            var del = Response.Ok();
            del.Data["SaibanIdList"] = SaibanIdList(store, "NAME", "SAIBAN_RULE_ID");
            return del;
        }
        var name = req.Param("NAME") ?? "";
        var group = req.Param("ZOKUSEI_GROUP_ID") ?? "";
        var item = req.Param("ZOKUSEI_KOUMOKU_ID") ?? "";
        JsonObject current = null;
        if (type == "Update")
        {
            current = Rule(store, id);
            if (current == null) return Response.Message("E0003", req.ProcName ?? "", id);
            // 他の人が先に更新していれば受け付けない
            if ((req.Param("Sysdate") ?? "") != "" && string.CompareOrdinal(req.Param("Sysdate"), Store.Cell(current, "DATE_UPDATE")) < 0
                && Store.Cell(current, "UPDATE_USER_ID") != req.UserId)
                return Response.Message("E0003", req.ProcName ?? "", Store.Cell(current, "NAME"));
        }
        else if (type != "Regist") return Response.Fail("E0210");
        if (rules.Any(r => Store.Cell(r, "DEL_FLG") != "1" && r != current && Store.Cell(r, "NAME") == name))
            return Response.Message("E0022", name);
        if (rules.Any(r => Store.Cell(r, "DEL_FLG") != "1" && r != current
                && Store.Cell(r, "ZOKUSEI_GROUP_ID") == group && Store.Cell(r, "ZOKUSEI_KOUMOKU_ID") == item))
            return Response.Message(type == "Regist" ? "E0080" : "E0027", name, group);
        if (current == null)
        {
            var next = rules.Select(r => int.TryParse(Store.Cell(r, "SAIBAN_RULE_ID").TrimStart('R'), out var n) ? n : 0).DefaultIfEmpty(0).Max() + 1;
            id = "R" + next.ToString("D4");
        }
        var blocks = ReadBlocks(store, req, id);
        if (CheckBlocks(blocks) is string bad) return Response.Message(bad);
        if (current == null)
        {
            // 新しい採番ルールは未使用 (SAIBAN_STATE "1") で登録し、開始で使用中にする
            current = new JsonObject
            {
                ["SAIBAN_RULE_ID"] = id, ["SYUBETU_FLG"] = req.Param("SYUBETU_FLG") ?? "0", ["SAIBAN_STATE"] = "1", ["DEL_FLG"] = "0",
                ["INSERT_USER_ACCOUNT"] = req.UserId,
            };
            rules.Add(current);
        }
        current["NAME"] = name;
        current["SETUMEI"] = req.Param("SETUMEI") ?? "";
        current["ZOKUSEI_GROUP_ID"] = group;
        current["ZOKUSEI_KOUMOKU_ID"] = item;
        current["USE_ZOKUSEI_GROUP_ID"] = req.Param("USE_ZOKUSEI_GROUP_ID") ?? "";
        current["DATE_UPDATE"] = Now();
        current["UPDATE_USER_ID"] = req.UserId;
        Blocks(store).RemoveAll(b => Store.Cell(b, "SAIBAN_RULE_ID") == id);
        Blocks(store).AddRange(blocks);
        var res = Response.Ok();
        res.Data["SaibanRuleId"] = id;
        RuleTables(store, current, res.Data);
        res.Data["SaibanIdList"] = SaibanIdList(store, "NAME", "SAIBAN_RULE_ID");
        return res;
    }

    /// <summary>SaibanRuleProc (ProcType Rule: SAIBAN_RULE_ID; Zokusei: ZOKUSEI_GROUP_ID) and
    /// SaibanStartProc (ProcType Start / Stop: SAIBAN_RULE_ID, Sysdate).</summary>
    static Response SaibanRuleWebApi(Request req, Store store)
    {
        var type = req.Param("ProcType") ?? "";
        var res = Response.Ok();
        if (req.ProcId == "SaibanStartProc")
        {
            var rule = Rule(store, req.Param("SAIBAN_RULE_ID") ?? "");
            if (rule == null) return Response.Message("E0010");
            rule["SAIBAN_STATE"] = type == "Stop" ? "1" : "0";
            rule["DATE_UPDATE"] = Now();
            rule["UPDATE_USER_ID"] = req.UserId;
            return res;
        }
        string groupId;
        if (type == "Rule")
        {
            var rule = Rule(store, req.Param("SAIBAN_RULE_ID") ?? "");
            if (rule == null) return Response.Message("E0010");
            RuleTables(store, rule, res.Data);
            groupId = Store.Cell(rule, "USE_ZOKUSEI_GROUP_ID");
        }
        else groupId = req.Param("ZOKUSEI_GROUP_ID") ?? "";
        // 出力属性項目 = 番号を書ける全属性グループの項目、設定属性項目・値 = 利用属性グループの項目と選択値
        var all = store.Table("zokusei_groups").Where(g => Store.Cell(g, "DEL_FLG") != "1")
            .SelectMany(g => Items(store, Store.Cell(g, "ZOKUSEI_GROUP_ID"))).ToList();
        res.Data["OutZokuseiKoumokuList"] = OutItems(all);
        res.Data["SetZokuseiKomokuList"] = OutItems(Items(store, groupId));
        // 属性値の画面 (M0006_ZokuseiValue) の列: 置換前の値 TBM_ZOKUSEI_KAHI、選択ID TBM_ZOKUSEI_JOTAI
        res.Data["SetZokuseiSelectList"] = Array(store.Table("zokusei_select").Where(s => Store.Cell(s, "ZOKUSEI_GROUP_ID") == groupId)
            .OrderBy(s => int.TryParse(Store.Cell(s, "SORT_NO"), out var n) ? n : 0)
            .Select(s => (JsonNode)new JsonObject
            {
                ["ZOKUSEI_KOMOKU_ID"] = Store.Cell(s, "ZOKUSEI_KOMOKU_ID"), ["TBM_ZOKUSEI_KOMOKU_ID"] = Store.Cell(s, "ZOKUSEI_KOMOKU_ID"),
                ["TBM_ZOKUSEI_JYOKEN"] = "", ["TBM_ZOKUSEI_KAHI"] = Store.Cell(s, "SELECT_VALUE"), ["TBM_ZOKUSEI_JOTAI"] = Store.Cell(s, "ZOKUSEI_SELECT_ID"),
                ["TBM_ZOKUSEI_TYPE_VALUE"] = Store.Cell(s, "SELECT_VALUE"),
            }));
        return res;
    }
}
