// Web API server stand-in: the approval workflow: self-approval, approval requests (apply, approve,
// send back, withdraw), the approval-status list and its CSV, the batch progress log, the
// approval-route master, and the workflow's mail notices (recorded, not sent).
using System.Text;
using System.Text.Json.Nodes;

namespace Server.Handlers;

public static class Workflow
{
    /// <summary>Record STATUS: none, in approval, approved, sent back.</summary>
    const string REC_NONE = "0", REC_IN_APPROVAL = "1", REC_APPROVED = "2", REC_REMANDED = "3";

    /// <summary>Request STATUS: in approval, approved, sent back, withdrawn.</summary>
    const string REQ_IN_APPROVAL = "1", REQ_APPROVED = "2", REQ_REMANDED = "3", REQ_CANCELED = "9";

    /// <summary>Record lock kind (HAITA.D_RECORD).</summary>
    const string LOCK_RECORD = "D_RECORD";

    const int LEVELS = 10;

    public static void Register(Dictionary<string, Handler> map)
    {
        map.Add("SelfApproval", SelfApproval);
        map.Add("GetShoninStatusList", GetShoninStatusList);
        // CsvOutput also serves the main list (no ProcId, Handlers/Records.cs): this one answers ProcId CSV
        map.Add("CsvOutput/CSV", CsvOutput);
        map.Add("G0008_Indicator", Indicator);
        map.Add("M0002_SHONIN_ROUTE_MASTER", RouteMaster);
        map.Add("HAITA_LIST", RouteFolderRelations);
        map.Add("G0007_SHINSEI", ShinseiInit);
        map.Add("ShoninShinseiCreate", ShinseiCreate);
        map.Add("ShoninShinseiApprove", (req, store) => ShinseiStep(req, store, REQ_APPROVED));
        map.Add("ShoninShinseiRemand", (req, store) => ShinseiStep(req, store, REQ_REMANDED));
        map.Add("ShoninShinseiCancel", (req, store) => ShinseiStep(req, store, REQ_CANCELED));
        map.Add("ShoninRouteMstCreate", RouteMstCreate);
        map.Add("RecordKanriNameGetByUserNo", RecordKanriName);
        map.Add("SendMail", SendMail);
    }

    // ---- shared helpers ----

    static string Now() => DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");

    static string UserName(Store store, string id) => Store.Cell(store.FindUser(id), "USER_NAME");

    static List<string> Texts(JsonNode node)
    {
        if (node is JsonArray a) return a.Select(n => Request.Text(n) ?? "").ToList();
        var s = Request.Text(node);
        return string.IsNullOrEmpty(s) ? new List<string>() : s.Split(',').ToList();
    }

    /// <summary>Takes record locks for the user through the lock handler; answers the ids another user holds.</summary>
    static HashSet<string> LockRecords(Request req, Store store, IEnumerable<string> ids) =>
        Server.Handlers.Haita.Take(req, store, LOCK_RECORD, ids).Where(h => h.Value.Id != req.UserId).Select(h => h.Key).ToHashSet();

    static JsonObject Haita(string id, string userId) =>
        new JsonObject { ["HAITA_KBN"] = LOCK_RECORD, ["KEY1"] = id, ["KEY2"] = "", ["KEY3"] = "", ["USER_ID"] = userId };

    static JsonObject RecordFile(JsonObject rec, string id, string messageId) => new JsonObject
    {
        ["RECORD_ID"] = id, ["RECORD_NAME"] = rec == null ? id : Store.Cell(rec, "RECORD_NAME"),
        ["KAITEI_NO"] = rec == null ? "0" : Store.Cell(rec, "KAITEI_NO"), ["MessageId"] = messageId,
    };

    static JsonObject Column(string id, string name, int width) => new JsonObject
    {
        ["ZOKUSEI_KOMOKU_ID"] = id, ["ZOKUSEI_KOMOKU_NAME"] = name, ["WIDTH"] = width, ["INPUT_TYPE"] = id == "FILE_IMAGE" ? "5" : "1",
    };

    /// <summary>Why a record cannot enter approval now ("" = it can): gone, checked out, in approval.</summary>
    static string Refusal(JsonObject rec)
    {
        if (rec == null) return "E0010";
        if (Store.Cell(rec, "CHECKOUT_USER_ID") != "") return "E0011";
        if (Store.Cell(rec, "STATUS") == REC_IN_APPROVAL) return "E0060";
        return "";
    }

    /// <summary>Why a record cannot be approved by its user now: as for applying, or already approved.</summary>
    static string SelfRefusal(JsonObject rec) =>
        Refusal(rec) is var why && why != "" ? why : Store.Cell(rec, "STATUS") == REC_APPROVED ? "E0060" : "";

    static JsonArray Reasons(Store store, string lang, IEnumerable<string> ids)
    {
        var table = new JsonArray();
        foreach (var id in ids.Distinct())
        {
            var text = Store.Cell(store.Messages.FirstOrDefault(m => Store.Cell(m, "MESSAGE_ID") == id), store.Lang(lang));
            table.Add(new JsonObject { ["KOMOKU_ID"] = id, ["KOMOKU_NAME"] = string.Format(text, "", "", "", "").Trim() });
        }
        return table;
    }

    // ---- 8.1 self-approval ----

    /// <summary>CHECK_BEFORE_UPDATE: RecordIds → the records that can be approved (locked for the user)
    /// and those that cannot with their reasons. UPDATE: RecordIds → approves those the user holds.</summary>
    static Response SelfApproval(Request req, Store store)
    {
        var ids = Texts(req.Params["RecordIds"]);
        if (ids.Count == 0) return Response.Message("E0010");
        if (req.ProcId == "UPDATE")
        {
            var errors = new JsonArray();
            var others = LockRecords(req, store, ids);
            foreach (var id in ids)
            {
                var rec = store.Record(id);
                var why = others.Contains(id) ? Haita_E() : SelfRefusal(rec);
                if (why != "") { errors.Add(RecordFile(rec, id, why)); continue; }
                rec["STATUS"] = REC_APPROVED;
                rec["SHONIN_USER_ID"] = req.UserId;
                rec["SHONIN_DATE"] = Now();
            }
            return Response.Ok(new JsonObject { ["ErrorList"] = errors });
        }

        var errorList = new JsonArray();
        var haita = new JsonArray();
        var parentOnly = new JsonArray();
        var withChild = new JsonArray();
        var locked = LockRecords(req, store, ids.Where(id => SelfRefusal(store.Record(id)) == ""));
        var reasonIds = new List<string>();
        foreach (var id in ids)
        {
            var rec = store.Record(id);
            var why = locked.Contains(id) ? Haita_E() : SelfRefusal(rec);
            withChild.Add(RecordFile(rec, id, why));
            if (why != "")
            {
                errorList.Add(RecordFile(rec, id, why));
                reasonIds.Add(why);
                continue;
            }
            haita.Add(Haita(id, req.UserId));
            parentOnly.Add(RecordFile(rec, id, ""));
        }
        if (haita.Count == 0)
        {
            var res = Response.Message(errorList.Count == 1 ? Store.Cell((JsonObject)errorList[0], "MessageId") : "E0060", "");
            res.Data["ErrorList"] = errorList;
            return res;
        }
        return Response.Ok(new JsonObject
        {
            ["ErrorList"] = errorList, ["ReasonList"] = Reasons(store, req.Language, reasonIds),
            ["HaitaList"] = haita, ["HaitaListParentOnly"] = haita.DeepClone(),
            ["RecordListParentOnly"] = parentOnly, ["RecordListWithChild"] = withChild,
        });
    }

    static string Haita_E() => Server.Handlers.Haita.E_LOCKED;

    // ---- 8.2 approval-status list ----

    static readonly (string Id, string Label, int Width)[] StatusColumns =
    {
        ("REQUEST_ID", "依頼ID", 90), ("STATUS_NAME", "承認状況", 80), ("REQUEST_USER_NAME", "申請者", 100),
        ("REQUEST_DATE", "承認依頼日", 130), ("SHONIN_USER_NAME", "承認者", 100), ("SHONIN_DATE", "承認日", 130),
        ("RECORD_NAME", "図面名", 200), ("SHONIN_COMMENT", "コメント", 200),
    };

    static string StatusName(string status) => status switch
    {
        REQ_IN_APPROVAL => "承認中", REQ_APPROVED => "承認済", REQ_REMANDED => "差戻し", REQ_CANCELED => "取消し", _ => "",
    };

    /// <summary>Whether the name of a level's approver (of a request or a route) holds the given text.</summary>
    static bool AnApproverIsNamed(Store store, JsonObject r, string part) =>
        Enumerable.Range(1, LEVELS).Any(n => Store.Cell(r, $"SHONIN_USER_ID_LV{n}") is var u && u != "" && UserName(store, u).Contains(part));

    /// <summary>The approver of a request's current level (the last one when it is finished).</summary>
    static string CurrentApprover(JsonObject r)
    {
        var level = int.TryParse(Store.Cell(r, "SHONIN_LEVEL"), out var l) && l > 0 ? l : 0;
        if (level == 0)
        {
            for (var n = LEVELS; n >= 1; n--)
                if (Store.Cell(r, $"SHONIN_USER_ID_LV{n}") != "" && Store.Cell(r, $"SHONIN_TIME_LV{n}") != "") return Store.Cell(r, $"SHONIN_USER_ID_LV{n}");
            return "";
        }
        return Store.Cell(r, $"SHONIN_USER_ID_LV{level}");
    }

    static string LastShoninDate(JsonObject r) =>
        Enumerable.Range(1, LEVELS).Select(n => Store.Cell(r, $"SHONIN_TIME_LV{n}")).Where(t => t != "").DefaultIfEmpty("").Max();

    static bool InDateRange(string value, string from, string to)
    {
        var day = value.Length >= 10 ? value.Substring(0, 10) : value;
        if (!string.IsNullOrEmpty(from) && (day == "" || string.CompareOrdinal(day, from) < 0)) return false;
        if (!string.IsNullOrEmpty(to) && (day == "" || string.CompareOrdinal(day, to) > 0)) return false;
        return true;
    }

    static List<JsonObject> SearchRequests(Request req, Store store)
    {
        var statuses = Texts(req.Params["STATUS_LV_LIST"]);
        var requestId = req.Param("REQUEST_ID") ?? "";
        var irai = req.Param("SHONIN_IRAI_NAME") ?? "";
        var tanto = req.Param("SHONIN_TANTO_NAME") ?? "";
        return store.Table("workflow-requests").Where(r =>
        {
            if (requestId != "") { if (Store.Cell(r, "REQUEST_ID") != requestId) return false; }
            else if (!statuses.Contains(Store.Cell(r, "STATUS"))) return false;
            if (req.Param("REQUEST_USER_FLG") == "1" && Store.Cell(r, "REQUEST_USER") != req.UserId) return false;
            if (req.Param("SHONIN_USER_FLG") == "1"
                && !Enumerable.Range(1, LEVELS).Any(n => Store.Cell(r, $"SHONIN_USER_ID_LV{n}") == req.UserId)) return false;
            if (irai != "" && !UserName(store, Store.Cell(r, "REQUEST_USER")).Contains(irai)) return false;
            if (tanto != "" && !AnApproverIsNamed(store, r, tanto)) return false;
            return InDateRange(Store.Cell(r, "REQUEST_DATE"), req.Param("SHONIN_IRAI_DT_FROM"), req.Param("SHONIN_IRAI_DT_TO"))
                && InDateRange(LastShoninDate(r), req.Param("SHONIN_DT_FROM"), req.Param("SHONIN_DT_TO"));
        }).OrderBy(r => Store.Cell(r, "REQUEST_ID")).ToList();
    }

    static JsonObject StatusRow(Store store, JsonObject r) => new JsonObject
    {
        ["REQUEST_ID"] = Store.Cell(r, "REQUEST_ID"),
        ["STATUS_NAME"] = StatusName(Store.Cell(r, "STATUS")),
        ["REQUEST_USER_NAME"] = UserName(store, Store.Cell(r, "REQUEST_USER")),
        ["REQUEST_DATE"] = Store.Cell(r, "REQUEST_DATE"),
        ["SHONIN_USER_NAME"] = UserName(store, CurrentApprover(r)),
        ["SHONIN_DATE"] = LastShoninDate(r),
        ["RECORD_NAME"] = string.Join(", ", Texts(r["RECORD_IDS"]).Select(id => Store.Cell(store.Record(id), "RECORD_NAME"))),
        ["SHONIN_COMMENT"] = Store.Cell(r, "SHONIN_COMMENT"),
    };

    /// <summary>Load / SearchShoninStatus: the requests matching the filters (requester or approver is me,
    /// names, statuses, request id, dates).</summary>
    static Response GetShoninStatusList(Request req, Store store)
    {
        var rows = new JsonArray();
        foreach (var r in SearchRequests(req, store)) rows.Add(StatusRow(store, r));
        var data = new JsonObject { ["ShoninStatusList"] = rows };
        if (req.ProcId == "Load")
        {
            var cols = new JsonArray();
            foreach (var c in StatusColumns) cols.Add(Column(c.Id, c.Label, c.Width));
            data["ColumnsInfoList"] = cols;
            return Response.Ok(data);
        }
        var res = rows.Count == 0 ? Response.Message("E0010") : Response.Message("S0004", rows.Count.ToString());
        res.Data = data;
        return res;
    }

    static string CsvCell(string s) => "\"" + (s ?? "").Replace("\"", "\"\"") + "\"";

    /// <summary>CSV (GamenType Shonin): the approval-status list under the same filters, as a CSV file.</summary>
    static Response CsvOutput(Request req, Store store)
    {
        var sb = new StringBuilder();
        sb.Append(string.Join(",", StatusColumns.Select(c => CsvCell(c.Label)))).Append("\r\n");
        foreach (var r in SearchRequests(req, store))
        {
            var row = StatusRow(store, r);
            sb.Append(string.Join(",", StatusColumns.Select(c => CsvCell(Store.Cell(row, c.Id))))).Append("\r\n");
        }
        return new Response { FileBytes = Encoding.UTF8.GetBytes(sb.ToString()) };
    }

    // ---- 16 batch progress ----

    static readonly (string Id, string Label, int Width)[] ProgressColumns =
    {
        ("PROGRESS_ID", "No", 50), ("EXE_PROGRAM_NAME", "実行プログラム", 150), ("ADD_DATETIME", "投入日時", 140),
        ("STATUS_NAME", "状況", 80), ("RECORD_NAME", "図面名", 180), ("MESSAGE", "メッセージ", 200),
    };

    static string ProgressStatusName(string s) => s switch
    {
        "0" => "待機中", "1" => "実行中", "2" => "正常", "3" => "対象外", "9" => "異常", _ => "",
    };

    /// <summary>Initialize / Select: the progress log filtered by program(s), registration dates and
    /// statuses; S0004 with the count, E0010 when nothing matches.</summary>
    static Response Indicator(Request req, Store store)
    {
        var programs = Texts(req.Params["EXE_PROGRAM"]);
        var statuses = Texts(req.Params["STATUS"]);
        var names = store.Table("workflow-programs").ToDictionary(p => Store.Cell(p, "KUBUN_ID"), p => Store.Cell(p, "KUBUN_NAME"));
        var rows = new JsonArray();
        foreach (var p in store.Table("workflow-progress")
                     .Where(p => (programs.Count == 0 || programs.Contains(Store.Cell(p, "EXE_PROGRAM")))
                                 && (statuses.Count == 0 || statuses.Contains(Store.Cell(p, "STATUS")))
                                 && InDateRange(Store.Cell(p, "ADD_DATETIME"), req.Param("ADD_DATETIME_FROM"), req.Param("ADD_DATETIME_TO")))
                     .OrderByDescending(p => Store.Cell(p, "ADD_DATETIME")))
        {
            var program = Store.Cell(p, "EXE_PROGRAM");
            rows.Add(new JsonObject
            {
                ["PROGRESS_ID"] = Store.Cell(p, "PROGRESS_ID"),
                ["EXE_PROGRAM_NAME"] = names.TryGetValue(program, out var n) ? n : program,
                ["ADD_DATETIME"] = Store.Cell(p, "ADD_DATETIME"),
                ["STATUS_NAME"] = ProgressStatusName(Store.Cell(p, "STATUS")),
                ["RECORD_NAME"] = Store.Cell(store.Record(Store.Cell(p, "RECORD_ID")), "RECORD_NAME"),
                ["MESSAGE"] = Store.Cell(p, "MESSAGE"),
            });
        }
        var cols = new JsonArray();
        foreach (var c in ProgressColumns) cols.Add(Column(c.Id, c.Label, c.Width));
        var res = rows.Count == 0 ? Response.Message("E0010") : Response.Message("S0004", rows.Count.ToString());
        res.Data["ProgressList"] = rows;
        res.Data["ColumnsInfoList"] = cols;
        if (req.ProcId == "Initialize")
        {
            var list = new JsonArray();
            foreach (var p in store.Table("workflow-programs")) list.Add(p.DeepClone());
            res.Data["ProgramList"] = list;
        }
        return res;
    }

    // ---- 12 approval-route master ----

    /// <summary>Routes the user may see: shared ones and the user's own.</summary>
    static IEnumerable<JsonObject> VisibleRoutes(Store store, string userId) =>
        store.Table("workflow-routes").Where(r => Store.Cell(r, "SHONIN_ROUTE_KBN") == "1" || Store.Cell(r, "SHONIN_ROUTE_USER_ID") == userId);

    /// <summary>A route as the master's list reads it: by position (ID 0, NAME 1, KBN 2, USER_LVn 22+2n,
    /// KBN_LVn 23+2n) and by name (owner, approver and kind names).</summary>
    static JsonObject MasterRow(Store store, JsonObject r)
    {
        var kinds = store.Table("workflow-kinds");
        var row = new JsonObject
        {
            ["SHONIN_ROUTE_ID"] = Store.Cell(r, "SHONIN_ROUTE_ID"),
            ["SHONIN_ROUTE_NAME"] = Store.Cell(r, "SHONIN_ROUTE_NAME"),
            ["SHONIN_ROUTE_KBN"] = Store.Cell(r, "SHONIN_ROUTE_KBN"),
        };
        for (var i = 3; i < 24; i++) row[$"COLUMN_{i}"] = "";
        for (var n = 1; n <= LEVELS; n++)
        {
            row[$"SHONIN_USER_LV{n}"] = Store.Cell(r, $"SHONIN_USER_ID_LV{n}");
            row[$"SHONIN_KBN_LV{n}"] = Store.Cell(r, $"SHONIN_KBN_LV{n}");
        }
        row["SHONIN_ROUTE_USER_ID"] = Store.Cell(r, "SHONIN_ROUTE_USER_ID");
        row["SHONIN_ROUTE_USER_NAME"] = UserName(store, Store.Cell(r, "SHONIN_ROUTE_USER_ID"));
        for (var n = 1; n <= LEVELS; n++)
        {
            row[$"SHONIN_USER_NAME_LV{n}"] = UserName(store, Store.Cell(r, $"SHONIN_USER_ID_LV{n}"));
            var kbn = Store.Cell(r, $"SHONIN_KBN_LV{n}");
            row[$"SHONIN_KBN_NAME_LV{n}"] = Store.Cell(kinds.FirstOrDefault(k => Store.Cell(k, "KUBUN_VALUE") == kbn), "KUBUN_NAME");
        }
        // the levels again under the names a clicked row is read by (M0002_ShoninRouteMaster.Levels.cs setShoninLvList)
        for (var n = 1; n <= LEVELS; n++)
        {
            row[$"SHONIN_ROUTE_KBN_LV{n}"] = Store.Cell(r, $"SHONIN_KBN_LV{n}");
            row[$"SHONIN_ROUTE_USER_LV{n}"] = Store.Cell(r, $"SHONIN_USER_ID_LV{n}");
        }
        return row;
    }

    static JsonArray UserTable(Store store)
    {
        var users = new JsonArray();
        foreach (var u in store.Users.Where(u => Store.Cell(u, "DEL_FLG") != "1"))
            users.Add(new JsonObject { ["USER_ID"] = Store.Cell(u, "USER_ID"), ["USER_NAME"] = Store.Cell(u, "USER_NAME") });
        return users;
    }

    static JsonArray KindTable(Store store)
    {
        var kinds = new JsonArray();
        foreach (var k in store.Table("workflow-kinds")) kinds.Add(k.DeepClone());
        return kinds;
    }

    static string NextRouteId(Store store) =>
        "R" + (store.Table("workflow-routes").Select(r => int.TryParse(Store.Cell(r, "SHONIN_ROUTE_ID").TrimStart('R'), out var n) ? n : 0)
            .DefaultIfEmpty(0).Max() + 1).ToString("D4");

    /// <summary>GET: USER_ID → GetUserMaster (USER_ID, VALID_FLG "1" for a current user); PROC_01 combos; PROC_02 search; PROC_03 add/change; PROC_04 delete (step 1: folders using it,
    /// step 2: delete); PROC_13 re-save folder relations.</summary>
    static Response RouteMaster(Request req, Store store)
    {
        var routes = store.Table("workflow-routes");
        var relations = store.Table("workflow-folder-routes");
        var id = req.Param("SHONIN_ROUTE_ID") ?? "";
        switch (req.ProcId)
        {
            case "GET":
            {
                var user = store.FindUser(req.Param("USER_ID") ?? req.UserId);
                var valid = user != null && Store.Cell(user, "DEL_FLG") != "1";
                var table = new JsonArray();
                if (user != null) table.Add(new JsonObject { ["USER_ID"] = Store.Cell(user, "USER_ID"), ["VALID_FLG"] = valid ? "1" : "0" });
                return Response.Ok(new JsonObject { ["GetUserMaster"] = table });
            }
            case "PROC_01":
                return Response.Ok(new JsonObject { ["ShoninKbnList"] = KindTable(store), ["UserList"] = UserTable(store) });
            case "PROC_02":
            {
                // the search fields, sent under their control names when filled (route name, an approver's name)
                var routeName = req.Param("Txt_RouteName") ?? "";
                var approver = req.Param("Txt_ShoninUser") ?? "";
                var list = new JsonArray();
                foreach (var r in VisibleRoutes(store, req.UserId).OrderBy(r => Store.Cell(r, "SHONIN_ROUTE_ID")))
                {
                    if (routeName != "" && !Store.Cell(r, "SHONIN_ROUTE_NAME").Contains(routeName)) continue;
                    if (approver != "" && !AnApproverIsNamed(store, r, approver)) continue;
                    list.Add(MasterRow(store, r));
                }
                return Response.Ok(new JsonObject { ["ShoninRouteList"] = list });
            }
            case "PROC_03":
            {
                var name = (req.Param("SHONIN_ROUTE_NAME") ?? "").Trim();
                if (name == "") return Response.Message("E0002", "承認ルート名");
                var levels = Enumerable.Range(1, LEVELS).Select(n => (Kbn: req.Param($"SHONIN_KBN_LV{n}") ?? "", User: req.Param($"SHONIN_USER_LV{n}") ?? ""))
                    .Where(l => l.User != "").ToList();
                if (levels.Count == 0) return Response.Message("E0002", "承認者");
                var bad = levels.FirstOrDefault(l => store.FindUser(l.User) == null);
                if (bad.User != null) return Response.Message("E0010");
                var kbn = req.Param("SHONIN_ROUTE_KBN") == "1" ? "1" : "0";
                var owner = kbn == "1" ? "" : req.UserId;
                if (VisibleRoutes(store, req.UserId).Any(r => Store.Cell(r, "SHONIN_ROUTE_NAME") == name && Store.Cell(r, "SHONIN_ROUTE_ID") != id))
                    return Response.Message("E0022", name);
                var route = id == "" ? null : routes.FirstOrDefault(r => Store.Cell(r, "SHONIN_ROUTE_ID") == id);
                if (route == null)
                {
                    route = new JsonObject { ["SHONIN_ROUTE_ID"] = NextRouteId(store) };
                    routes.Add(route);
                }
                route["SHONIN_ROUTE_NAME"] = name;
                route["SHONIN_ROUTE_KBN"] = kbn;
                route["SHONIN_ROUTE_USER_ID"] = owner;
                for (var n = 1; n <= LEVELS; n++)
                {
                    route[$"SHONIN_KBN_LV{n}"] = n <= levels.Count ? levels[n - 1].Kbn : "";
                    route[$"SHONIN_USER_ID_LV{n}"] = n <= levels.Count ? levels[n - 1].User : "";
                }
                return Response.Message("I0001", req.ProcName ?? "登録");
            }
            case "PROC_04":
            {
                var route = routes.FirstOrDefault(r => Store.Cell(r, "SHONIN_ROUTE_ID") == id);
                if (route == null) return Response.Message("E0010");
                if (req.Param("GetHaitaFlg") == "false" && req.Params["AdminFlg"] == null)
                {
                    var folders = new JsonArray();
                    foreach (var f in relations.Where(f => Store.Cell(f, "SHONIN_ROUTE_ID") == id))
                        folders.Add(new JsonObject { ["FOLDER_ID"] = Store.Cell(f, "FOLDER_ID"), ["SHONIN_ROUTE_ID"] = id });
                    return Response.Ok(new JsonObject { ["FolderList"] = folders });
                }
                if (relations.Any(f => Store.Cell(f, "SHONIN_ROUTE_ID") == id)) return Response.Message("E0060", Store.Cell(route, "SHONIN_ROUTE_NAME"));
                if (Store.Cell(route, "SHONIN_ROUTE_KBN") != "1" && Store.Cell(route, "SHONIN_ROUTE_USER_ID") != req.UserId
                    && Store.Cell(store.FindUser(req.UserId), "PERMISSION_ADM") != "1")
                    return Response.Message("E0101");
                routes.Remove(route);
                return Response.Message("I0001", "削除");
            }
            case "PROC_13":
            {
                // FolderRelationList: the relations of one route (rows FOLDER_ID, SHONIN_ROUTE_ID) saved again
                var text = req.Param("FolderRelationList") ?? "[]";
                var rows = Store.Rows(JsonNode.Parse(text));
                foreach (var routeId in rows.Select(r => Store.Cell(r, "SHONIN_ROUTE_ID")).Distinct().ToList())
                {
                    relations.RemoveAll(f => Store.Cell(f, "SHONIN_ROUTE_ID") == routeId);
                    foreach (var r in rows.Where(r => Store.Cell(r, "SHONIN_ROUTE_ID") == routeId))
                        relations.Add(new JsonObject { ["FOLDER_ID"] = Store.Cell(r, "FOLDER_ID"), ["SHONIN_ROUTE_ID"] = routeId });
                }
                return Response.Ok();
            }
        }
        return Response.Fail("E0210", req.ProcId ?? "");
    }

    /// <summary>HAITA_LIST / PROC_07: ShoninRouteId → its name and the folders that use it; W010257 (name,
    /// folder count) when folders use it, which the master shows after re-saving the relations (PROC_13).</summary>
    static Response RouteFolderRelations(Request req, Store store)
    {
        var id = req.Param("ShoninRouteId") ?? "";
        var route = store.Table("workflow-routes").FirstOrDefault(r => Store.Cell(r, "SHONIN_ROUTE_ID") == id);
        var folders = new JsonArray();
        foreach (var f in store.Table("workflow-folder-routes").Where(f => Store.Cell(f, "SHONIN_ROUTE_ID") == id))
            folders.Add(new JsonObject { ["FOLDER_ID"] = Store.Cell(f, "FOLDER_ID"), ["SHONIN_ROUTE_ID"] = id });
        var res = route == null ? Response.Message("I010150")
            : folders.Count > 0 ? Response.Message("W010257", Store.Cell(route, "SHONIN_ROUTE_NAME"), folders.Count.ToString()) : Response.Ok();
        res.Data["ShoninRouteId"] = id;
        res.Data["ShoninRouteName"] = Store.Cell(route, "SHONIN_ROUTE_NAME");
        res.Data["FolderRelationList"] = folders;
        return res;
    }

    // ---- 8.3 application form ----

    static readonly (string Id, string Label, int Width)[] RecordColumns =
    {
        ("FILE_IMAGE", "ファイル", 40), ("RECORD_NAME", "図面名", 200), ("FILE_NO", "図番", 120), ("KAITEI_NO", "改訂", 50), ("STATUS_NAME", "承認状況", 80),
    };

    static string RecordStatusName(string s) => s switch
    {
        REC_IN_APPROVAL => "承認中", REC_APPROVED => "承認済", REC_REMANDED => "差戻し", _ => "未申請",
    };

    static JsonObject RecordListRow(JsonObject rec) => new JsonObject
    {
        ["RECORD_ID"] = Store.Cell(rec, "RECORD_ID"), ["KAITEI_NO"] = Store.Cell(rec, "KAITEI_NO"), ["SECURITY"] = "9",
        ["DEL_CURRENT_FLG"] = "0", ["FILE_IMAGE"] = "", ["RECORD_NAME"] = Store.Cell(rec, "RECORD_NAME"),
        ["FILE_NO"] = Store.Cell(rec, "FILE_NO"), ["STATUS_NAME"] = RecordStatusName(Store.Cell(rec, "STATUS")),
        ["USER_NO"] = Store.Cell(rec, "FILE_NO"), ["PROJECT_CD"] = Store.Cell(rec, "FOLDER_ID"),
    };

    static JsonArray RouteTable(Store store, string userId)
    {
        var list = new JsonArray();
        foreach (var r in VisibleRoutes(store, userId).OrderBy(r => Store.Cell(r, "SHONIN_ROUTE_ID")))
        {
            var row = new JsonObject
            {
                ["SHONIN_ROUTE_ID"] = Store.Cell(r, "SHONIN_ROUTE_ID"), ["SHONIN_ROUTE_NAME"] = Store.Cell(r, "SHONIN_ROUTE_NAME"),
                ["SHONIN_ROUTE_USER_ID"] = Store.Cell(r, "SHONIN_ROUTE_USER_ID"),
            };
            for (var n = 1; n <= LEVELS; n++)
            {
                row[$"SHONIN_KBN_LV{n}"] = Store.Cell(r, $"SHONIN_KBN_LV{n}");
                row[$"SHONIN_USER_ID_LV{n}"] = Store.Cell(r, $"SHONIN_USER_ID_LV{n}");
            }
            list.Add(row);
        }
        return list;
    }

    static JsonObject StatusOf(Store store, JsonObject r)
    {
        var row = new JsonObject
        {
            ["REQUEST_ID"] = Store.Cell(r, "REQUEST_ID"), ["STATUS"] = Store.Cell(r, "STATUS"), ["SHONIN_LEVEL"] = Store.Cell(r, "SHONIN_LEVEL"),
            ["REQUEST_USER"] = Store.Cell(r, "REQUEST_USER"), ["REQUEST_USER_NAME"] = UserName(store, Store.Cell(r, "REQUEST_USER")),
            ["SHONIN_COMMENT"] = Store.Cell(r, "SHONIN_COMMENT"), ["REQUEST_DATE"] = Store.Cell(r, "REQUEST_DATE"),
            ["SHONIN_ROUTE_ID"] = Store.Cell(r, "SHONIN_ROUTE_ID"),
        };
        for (var n = 1; n <= LEVELS; n++)
            foreach (var col in new[] { "STATUS_LV", "SHONIN_KBN_LV", "SHONIN_USER_ID_LV", "SHONIN_COMMENT_LV", "SHONIN_TIME_LV" })
                row[col + n] = Store.Cell(r, col + n);
        return row;
    }

    static JsonObject FindRequest(Store store, string id) =>
        store.Table("workflow-requests").FirstOrDefault(r => Store.Cell(r, "REQUEST_ID") == id);

    /// <summary>G0007_SHINSEI_INIT: REQUEST_ID (an existing request) or RECORD_ID_LIST (a new one) → the
    /// records (locked for the user), routes, users, kinds and the request's state per level.</summary>
    static Response ShinseiInit(Request req, Store store)
    {
        var requestId = req.Param("REQUEST_ID") ?? "";
        var request = requestId == "" ? null : FindRequest(store, requestId);
        var ids = request != null ? Texts(request["RECORD_IDS"]) : Texts(req.Params["RECORD_ID_LIST"]);
        var errors = new JsonArray();
        var haita = new JsonArray();
        var records = new JsonArray();
        var locked = LockRecords(req, store, ids.Where(id => store.Record(id) != null));
        foreach (var id in ids)
        {
            var rec = store.Record(id);
            var why = rec == null ? "E0010" : locked.Contains(id) ? Haita_E()
                : request == null && Store.Cell(rec, "STATUS") == REC_IN_APPROVAL ? "E0060" : "";
            if (why != "" && why != Haita_E()) { errors.Add(RecordFile(rec, id, why)); continue; }
            if (why == "") haita.Add(Haita(id, req.UserId));
            records.Add(RecordListRow(rec));
        }
        var cols = new JsonArray();
        foreach (var c in RecordColumns) cols.Add(Column(c.Id, c.Label, c.Width));
        var status = new JsonArray();
        if (request != null) status.Add(StatusOf(store, request));
        var res = requestId != "" && request == null ? Response.Message("E0010")
            : haita.Count < records.Count ? Response.Message("E0060", "") : Response.Ok();
        res.Data = new JsonObject
        {
            ["ErrorList"] = errors, ["HaitaList"] = haita, ["KbnMstList"] = KindTable(store), ["ShoninKbnList"] = KindTable(store),
            ["ColumnsInfoList"] = cols, ["UserList"] = UserTable(store), ["ShoninRouteList"] = RouteTable(store, req.UserId),
            ["RecordListData"] = records, ["ShoninStatus"] = status,
        };
        return res;
    }

    static List<string> RecordIdsOf(Request req) =>
        Store.Rows(req.Params["RecordListData"] ?? new JsonArray()).Select(r => Store.Cell(r, "RECORD_ID")).Where(id => id != "").ToList();

    static JsonObject Result(JsonObject r) => new JsonObject
    {
        ["REQUEST_ID"] = Store.Cell(r, "REQUEST_ID"), ["STATUS"] = Store.Cell(r, "STATUS"),
        ["SHONIN_LEVEL"] = int.TryParse(Store.Cell(r, "SHONIN_LEVEL"), out var l) ? l : 0,
        ["REQUEST_USER_ID"] = Store.Cell(r, "REQUEST_USER"), ["RECORD_COUNT"] = Texts(r["RECORD_IDS"]).Count,
    };

    static void SetRecordStatus(Store store, IEnumerable<string> ids, string status)
    {
        foreach (var id in ids)
            if (store.Record(id) is JsonObject rec) rec["STATUS"] = status;
    }

    /// <summary>ShoninShinseiCreate: RecordListData, Users (approver per level), Comment → a new request at
    /// level 1; the records go into approval.</summary>
    static Response ShinseiCreate(Request req, Store store)
    {
        var ids = RecordIdsOf(req);
        var users = Texts(req.Params["Users"]).Where(u => u != "").ToList();
        if (ids.Count == 0) return Response.Message("E0010");
        if (users.Count == 0 || users.Any(u => store.FindUser(u) == null)) return Response.Message("E2056");
        if (ids.Any(id => store.Record(id) is not JsonObject rec || Store.Cell(rec, "STATUS") == REC_IN_APPROVAL))
            return Response.Message("E0060", "");
        var requests = store.Table("workflow-requests");
        var next = requests.Select(r => long.TryParse(Store.Cell(r, "REQUEST_ID"), out var n) ? n : 0).DefaultIfEmpty(0).Max() + 1;
        var ids_ = new JsonArray();
        foreach (var id in ids) ids_.Add(id);
        var request = new JsonObject
        {
            ["REQUEST_ID"] = next.ToString("D10"), ["REQUEST_USER"] = req.UserId, ["REQUEST_DATE"] = Now(),
            ["SHONIN_COMMENT"] = req.Param("Comment") ?? "", ["STATUS"] = REQ_IN_APPROVAL, ["SHONIN_LEVEL"] = "1",
            ["RECORD_IDS"] = ids_,
        };
        for (var n = 1; n <= users.Count && n <= LEVELS; n++)
        {
            request[$"SHONIN_KBN_LV{n}"] = "1";
            request[$"SHONIN_USER_ID_LV{n}"] = users[n - 1];
            request[$"STATUS_LV{n}"] = n == 1 ? REQ_IN_APPROVAL : "0";
        }
        requests.Add(request);
        SetRecordStatus(store, ids, REC_IN_APPROVAL);
        return Response.Ok(new JsonObject { ["ShoninShinsei"] = Result(request) });
    }

    /// <summary>The request in approval that holds these records.</summary>
    static JsonObject OpenRequestOf(Store store, List<string> ids) =>
        store.Table("workflow-requests").LastOrDefault(r => Store.Cell(r, "STATUS") == REQ_IN_APPROVAL
            && Texts(r["RECORD_IDS"]).Intersect(ids).Any());

    /// <summary>ShoninShinseiApprove / Remand / Cancel: RecordListData (the request's records), UserId,
    /// Comment. Approve moves to the next level (approved after the last); send back and withdraw end it.</summary>
    static Response ShinseiStep(Request req, Store store, string step)
    {
        var ids = RecordIdsOf(req);
        var request = OpenRequestOf(store, ids);
        if (request == null) return Response.Message("E0010");
        var level = int.TryParse(Store.Cell(request, "SHONIN_LEVEL"), out var l) ? l : 1;
        var user = req.Param("UserId") ?? req.UserId;
        if (step == REQ_CANCELED)
        {
            if (Store.Cell(request, "REQUEST_USER") != req.UserId) return Response.Message("E0101");
            request["STATUS"] = REQ_CANCELED;
            request["SHONIN_LEVEL"] = "0";
            SetRecordStatus(store, Texts(request["RECORD_IDS"]), REC_NONE);
            return Response.Ok(new JsonObject { ["ShoninShinsei"] = Result(request) });
        }
        if (Store.Cell(request, $"SHONIN_USER_ID_LV{level}") != user) return Response.Message("E0101");
        request[$"STATUS_LV{level}"] = step;
        request[$"SHONIN_COMMENT_LV{level}"] = req.Param("Comment") ?? "";
        request[$"SHONIN_TIME_LV{level}"] = Now();
        if (step == REQ_REMANDED)
        {
            request["STATUS"] = REQ_REMANDED;
            request["SHONIN_LEVEL"] = "0";
            SetRecordStatus(store, Texts(request["RECORD_IDS"]), REC_REMANDED);
        }
        else if (level < LEVELS && Store.Cell(request, $"SHONIN_USER_ID_LV{level + 1}") != "")
        {
            request["SHONIN_LEVEL"] = (level + 1).ToString();
            request[$"STATUS_LV{level + 1}"] = REQ_IN_APPROVAL;
        }
        else
        {
            request["STATUS"] = REQ_APPROVED;
            request["SHONIN_LEVEL"] = "0";
            SetRecordStatus(store, Texts(request["RECORD_IDS"]), REC_APPROVED);
        }
        return Response.Ok(new JsonObject { ["ShoninShinsei"] = Result(request) });
    }

    /// <summary>ShoninRouteMstCreate: UserId, ShoninRouteName, Users → a new private route of that user.</summary>
    static Response RouteMstCreate(Request req, Store store)
    {
        var owner = req.Param("UserId") ?? req.UserId;
        var name = (req.Param("ShoninRouteName") ?? "").Trim();
        var users = Texts(req.Params["Users"]).Where(u => u != "").ToList();
        if (name == "") return Response.Message("E0002", "承認ルート名");
        if (users.Count == 0) return Response.Message("E0002", "承認者");
        if (VisibleRoutes(store, owner).Any(r => Store.Cell(r, "SHONIN_ROUTE_NAME") == name)) return Response.Message("E0022", name);
        var route = new JsonObject
        {
            ["SHONIN_ROUTE_ID"] = NextRouteId(store), ["SHONIN_ROUTE_NAME"] = name, ["SHONIN_ROUTE_KBN"] = "0", ["SHONIN_ROUTE_USER_ID"] = owner,
        };
        var ids = new JsonArray();
        for (var n = 1; n <= users.Count && n <= LEVELS; n++)
        {
            route[$"SHONIN_KBN_LV{n}"] = "1";
            route[$"SHONIN_USER_ID_LV{n}"] = users[n - 1];
            ids.Add(users[n - 1]);
        }
        store.Table("workflow-routes").Add(route);
        return Response.Ok(new JsonObject
        {
            ["ShoninRouteMst"] = new JsonObject
            {
                ["SHONIN_ROUTE_ID"] = Store.Cell(route, "SHONIN_ROUTE_ID"), ["SHONIN_ROUTE_NAME"] = name,
                ["SHONIN_ROUTE_USER_ID"] = owner, ["SHONIN_USER_IDS"] = ids,
            },
        });
    }

    /// <summary>RecordKanriNameGetByUserNo: UserNo (document number), ProjectCd (folder) → the record's name.</summary>
    static Response RecordKanriName(Request req, Store store)
    {
        var rec = store.Table("records").FirstOrDefault(r => Store.Cell(r, "FILE_NO") == (req.Param("UserNo") ?? "")
            && (string.IsNullOrEmpty(req.Param("ProjectCd")) || Store.Cell(r, "FOLDER_ID") == req.Param("ProjectCd")));
        return rec == null ? Response.Message("E0010") : Response.Ok(new JsonObject { ["RecordKanriName"] = Store.Cell(rec, "RECORD_NAME") });
    }

    /// <summary>SendMail: Template (登録, 承認, 差戻, 取消), Category (申請) → the notice is recorded for the
    /// user's latest request (requester and approvers as recipients); no mail leaves the server.</summary>
    static Response SendMail(Request req, Store store)
    {
        var template = req.Param("Template") ?? "";
        if (template == "") return Response.Message("E0010");
        var request = store.Table("workflow-requests")
            .Where(r => Store.Cell(r, "REQUEST_USER") == req.UserId || Enumerable.Range(1, LEVELS).Any(n => Store.Cell(r, $"SHONIN_USER_ID_LV{n}") == req.UserId))
            .OrderByDescending(r => Store.Cell(r, "REQUEST_ID")).FirstOrDefault();
        var to = new JsonArray();
        if (request != null)
        {
            foreach (var u in new[] { Store.Cell(request, "REQUEST_USER") }.Concat(Enumerable.Range(1, LEVELS).Select(n => Store.Cell(request, $"SHONIN_USER_ID_LV{n}")))
                         .Where(u => u != "" && u != req.UserId).Distinct())
                to.Add(Store.Cell(store.FindUser(u), "EMAIL"));
        }
        store.Table("workflow-mails").Add(new JsonObject
        {
            ["TEMPLATE"] = template, ["CATEGORY"] = req.Param("Category") ?? "", ["FROM_USER_ID"] = req.UserId,
            ["REQUEST_ID"] = Store.Cell(request, "REQUEST_ID"), ["TO"] = to, ["SEND_DATE"] = Now(),
        });
        return Response.Ok();
    }
}
