// Web API server stand-in: a record's files, check-out and security (server-api.md §6.3, §6.4, §6.7, §17.5):
// current file information, file download (original and PDF rendition), moving a check-out to another PC,
// related-file upload, check-in (with the edited file, or without), check-out cancel, the check-out /
// revision-up dialog (G0017) and the record security dialog (G0016).
// Related files are kept in the record row's FILES (FILE_ID, FILE_NAME with extension, DOC_KIND_KBN, SORT_KEY),
// check-in history in record-history, record security in files-security (RECORD_ID, SECURITY_KBN "U" user /
// "G" group, SECURITY_ID, SECURITY "1" download, "3" edit, "7" manage; a record without rows is open to all).
using System.Text;
using System.Text.Json.Nodes;

namespace Server.Handlers;

public static class Files
{
    /// <summary>Message ids: record gone, checked out by another user, already checked out by the caller,
    /// not checked out by the caller, locked by another user, no right, no file, in approval, name not unique,
    /// value not among the choices.</summary>
    const string E_GONE = "E0010", E_OTHER = "E0011", E_OUT = "E0370", E_NOT_OUT = "E0371", E_LOCKED = "E0121",
        E_RIGHT = "E0101", E_NO_FILE = "E0099", E_IN_APPROVAL = "E0060", E_UNIQUE = "E0009", E_VALUE = "E0028";

    /// <summary>Lock kinds: a record being checked out, a record's security being edited.</summary>
    const string LOCK_RECORD = "D_RECORD", LOCK_SECURITY = "D_RECORD_SECURITY";

    /// <summary>Security levels.</summary>
    const int READ = 1, EDIT = 3, MANAGE = 7;

    public static void Register(Dictionary<string, Handler> map)
    {
        map.Add("GetCurrentRecordInfoAPI", CurrentInfo);
        map.Add("FileDownload", Download);
        map.Add("UpdateMachineName", UpdateMachineName);
        map.Add("Upload", UploadRelated);
        map.Add("CheckInUpload", CheckInUpload);
        map.Add("CheckInOnly", CheckInOnly);
        map.Add("CheckoutCancel", CheckoutCancel);
        map.Add("G0017_CheckCountUp", CountUpInit);
        map.Add("VERSION_UP", VersionUp);
        map.Add("API_0051", (req, store) => req.ProcId == "PROC_ID_DP006" ? SecuritySave(req, store) : SecurityLoad(req, store));
    }

    // ---- shared helpers ----

    static string Now() => DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");

    static List<JsonObject> Records(Store store) => store.Table("records");

    static List<string> Texts(JsonNode node)
    {
        if (node is JsonArray a) return a.Select(n => Request.Text(n) ?? "").Where(s => s != "").Distinct().ToList();
        var s = Request.Text(node);
        return string.IsNullOrEmpty(s) ? new List<string>() : s.Split(',').Distinct().ToList();
    }

    static int Int(JsonObject row, string column) => int.TryParse(Store.Cell(row, column), out var n) ? n : 0;

    /// <summary>A message's text in a language, with its arguments.</summary>
    internal static string Text(Store store, string lang, string messageId, params string[] args)
    {
        var text = Store.Cell(store.Messages.FirstOrDefault(m => Store.Cell(m, "MESSAGE_ID") == messageId), store.Lang(lang));
        if (text == "") text = Store.Cell(store.Messages.FirstOrDefault(m => Store.Cell(m, "MESSAGE_ID") == messageId), Store.DefaultLanguage);
        try { return string.Format(text, args.Concat(new[] { "", "", "" }).ToArray()).Trim(); } catch (FormatException) { return text; }
    }

    /// <summary>The user's level on a record: administrators and the owner manage; a record without security
    /// rows is open to everyone; else the highest level of the rows for the user or one of the user's groups.</summary>
    static int Level(Store store, JsonObject rec, string userId)
    {
        if (Store.Cell(store.FindUser(userId), "PERMISSION_ADM") == "1" || Store.Cell(rec, "OWNER") == userId) return MANAGE;
        var rows = Security(store, Store.Cell(rec, "RECORD_ID")).ToList();
        if (rows.Count == 0) return MANAGE;
        var groups = store.Table("master-members").Where(m => Store.Cell(m, "USER_ID") == userId).Select(m => Store.Cell(m, "GROUP_ID")).ToHashSet();
        return rows.Where(s => Store.Cell(s, "SECURITY_KBN") == "U" ? Store.Cell(s, "SECURITY_ID") == userId : groups.Contains(Store.Cell(s, "SECURITY_ID")))
            .Select(s => Int(s, "SECURITY")).DefaultIfEmpty(0).Max();
    }

    static IEnumerable<JsonObject> Security(Store store, string recordId) =>
        store.Table("files-security").Where(s => Store.Cell(s, "RECORD_ID") == recordId);

    static JsonObject Haita(string kind, string id) =>
        new JsonObject { ["HAITA_KBN"] = kind, ["KEY1"] = id, ["KEY2"] = "", ["KEY3"] = "" };

    /// <summary>A record's file information as DmsRecordFile reads it.</summary>
    static JsonObject Info(JsonObject rec, string messageId = "", params string[] args) => new JsonObject
    {
        ["RECORD_ID"] = Store.Cell(rec, "RECORD_ID"), ["RECORD_NAME"] = Store.Cell(rec, "RECORD_NAME"),
        ["KAITEI_NO"] = Int(rec, "KAITEI_NO"), ["FILE_ID"] = Store.Cell(rec, "FILE_ID"), ["FILE_NAME"] = Store.Cell(rec, "FILE_NAME"),
        ["DOC_KIND_KBN"] = Store.Cell(rec, "DOC_KIND_KBN"), ["CHECKOUT_USER_ID"] = Store.Cell(rec, "CHECKOUT_USER_ID"),
        ["MACHINE_NAME"] = Store.Cell(rec, "MACHINE_NAME"), ["MessageId"] = messageId,
        ["ResMessageArgs"] = new JsonArray(args.Select(a => (JsonNode)a).ToArray()),
    };

    /// <summary>A refused record (or file) of a list answer.</summary>
    static JsonObject Refused(string id, JsonObject rec, string fileName, string messageId, params string[] args)
    {
        var row = rec == null ? new JsonObject { ["RECORD_ID"] = id, ["RECORD_NAME"] = id } : Info(rec);
        if (fileName != null) row["FILE_NAME"] = fileName;
        row["MessageId"] = messageId;
        row["ResMessageArgs"] = new JsonArray(args.Select(a => (JsonNode)a).ToArray());
        return row;
    }

    /// <summary>Why the user cannot end a check-out of the record ("" = can).</summary>
    static string NotMine(JsonObject rec, string userId)
    {
        if (rec == null) return E_GONE;
        var holder = Store.Cell(rec, "CHECKOUT_USER_ID");
        return holder == userId ? "" : holder == "" ? E_NOT_OUT : E_OTHER;
    }

    /// <summary>Why the user cannot check the record out ("" = can).</summary>
    static string CheckoutRefusal(Store store, JsonObject rec, string userId)
    {
        if (rec == null) return E_GONE;
        var holder = Store.Cell(rec, "CHECKOUT_USER_ID");
        if (holder == userId) return E_OUT;
        if (holder != "") return E_OTHER;
        if (Store.Cell(rec, "STATUS") == "1") return E_IN_APPROVAL;
        if (Level(store, rec, userId) < EDIT) return E_RIGHT;
        return "";
    }

    internal static string NewFileId(Store store)
    {
        var used = store.Contents.Keys.Concat(Records(store).Select(r => Store.Cell(r, "FILE_ID")))
            .Concat(Records(store).SelectMany(r => (r["FILES"] as JsonArray ?? new JsonArray()).OfType<JsonObject>().Select(f => Store.Cell(f, "FILE_ID"))));
        var next = used.Select(k => k.StartsWith("F") && int.TryParse(k[1..], out var n) ? n : 0).DefaultIfEmpty(0).Max() + 1;
        return "F" + next.ToString("D6");
    }

    /// <summary>The uploaded items (Params Files) with the bytes of their parts (file0, file1, … in the same order).</summary>
    static List<(JsonObject Item, byte[] Bytes)> Uploads(Request req)
    {
        var list = new List<(JsonObject, byte[])>();
        var items = (req.Params["Files"] as JsonArray ?? new JsonArray()).OfType<JsonObject>().ToList();
        for (var i = 0; i < items.Count; i++)
        {
            var part = req.Files?.GetFile("file" + i);
            byte[] bytes = null;
            if (part != null)
            {
                using var stream = new MemoryStream();
                part.CopyTo(stream);
                bytes = stream.ToArray();
            }
            list.Add((items[i], bytes));
        }
        return list;
    }

    // ---- 6.3 commands on records ----

    /// <summary>IK0011: RecordIds, CheckRealFlg → RecordsInfo (file, revision and check-out of each record;
    /// MessageId for a record that is gone or that the user may not see).</summary>
    static Response CurrentInfo(Request req, Store store)
    {
        var list = new JsonArray();
        foreach (var id in Texts(req.Params["RecordIds"]))
        {
            var rec = store.Record(id);
            if (rec == null) list.Add(Refused(id, null, null, E_GONE));
            else if (Level(store, rec, req.UserId) < READ) list.Add(Info(rec, E_RIGHT, req.ProcName ?? ""));
            else list.Add(Info(rec));
        }
        return Response.Ok(new JsonObject { ["RecordsInfo"] = list });
    }

    /// <summary>The record row as of a revision: the record itself, else its last history copy of that revision.</summary>
    static JsonObject Revision(Store store, JsonObject rec, string kaiteiNo)
    {
        if (string.IsNullOrEmpty(kaiteiNo) || kaiteiNo == Store.Cell(rec, "KAITEI_NO")) return rec;
        return store.Table("record-history")
            .Where(h => Store.Cell(h, "RECORD_ID") == Store.Cell(rec, "RECORD_ID") && Store.Cell(h, "KAITEI_NO") == kaiteiNo)
            .OrderBy(h => Int(h, "RIREKI_NO")).Select(h => h["RECORD"] as JsonObject).LastOrDefault(r => r != null);
    }

    /// <summary>FileDownload: RECORD_ID, KAITEI_NO, FILE_ID, PDF ("1": the revision's PDF, i.e. its main file when
    /// that is a PDF), EDIT ("1": the checked-out user's edit copy; the PC is recorded), CHECK_SECURITY,
    /// MACHINE_NAME → the file's bytes.</summary>
    static Response Download(Request req, Store store)
    {
        var fileId = req.Param("FILE_ID") ?? "";
        var rec = store.Record(req.Param("RECORD_ID") ?? "")
            ?? (fileId == "" ? null : Records(store).FirstOrDefault(r => Store.Cell(r, "DEL_FLG") != "1"
                && (Store.Cell(r, "FILE_ID") == fileId || (r["FILES"] as JsonArray ?? new JsonArray()).OfType<JsonObject>().Any(f => Store.Cell(f, "FILE_ID") == fileId))));
        if (rec == null) return Response.Message(E_GONE);
        if (req.Param("CHECK_SECURITY") == "1" && Level(store, rec, req.UserId) < READ) return Response.Message(E_RIGHT, req.ProcName ?? "");

        var edit = req.Param("EDIT") == "1";
        var version = edit ? rec : Revision(store, rec, req.Param("KAITEI_NO"));
        var name = Store.Cell(rec, "RECORD_NAME");
        if (version == null) return Response.Message(E_NO_FILE, name);
        string target;
        if (req.Param("PDF") == "1")
        {
            if (!Store.Cell(version, "DOC_KIND_KBN").Equals(".pdf", StringComparison.OrdinalIgnoreCase)) return Response.Message(E_NO_FILE, name + ".pdf");
            target = Store.Cell(version, "FILE_ID");
        }
        else
        {
            target = fileId != "" ? fileId : Store.Cell(version, "FILE_ID");
            var own = new[] { Store.Cell(rec, "FILE_ID"), Store.Cell(version, "FILE_ID") }
                .Concat((rec["FILES"] as JsonArray ?? new JsonArray()).OfType<JsonObject>().Select(f => Store.Cell(f, "FILE_ID")));
            if (!own.Contains(target)) return Response.Message(E_NO_FILE, name);
        }
        if (target == "" || !store.Contents.TryGetValue(target, out var bytes)) return Response.Message(E_NO_FILE, name);
        if (edit)
        {
            var why = NotMine(rec, req.UserId);
            if (why != "") return Response.Message(why, req.ProcName ?? "");
            rec["MACHINE_NAME"] = req.Param("MACHINE_NAME") ?? "";
        }
        return new Response { FileBytes = bytes };
    }

    /// <summary>EK0031: FILE_ID, MACHINE_NAME → the check-out of the record of that main file moves to that PC
    /// (the caller must hold the check-out).</summary>
    static Response UpdateMachineName(Request req, Store store)
    {
        var fileId = req.Param("FILE_ID") ?? "";
        var rec = Records(store).FirstOrDefault(r => fileId != "" && Store.Cell(r, "FILE_ID") == fileId && Store.Cell(r, "DEL_FLG") != "1");
        var why = NotMine(rec, req.UserId);
        if (why != "") return Response.Message(why, req.ProcName ?? "");
        rec["MACHINE_NAME"] = req.Param("MACHINE_NAME") ?? "";
        return Response.Ok();
    }

    /// <summary>DT0006: Files (RECORD_ID, FILE_NAME, DOC_KIND_KBN, …) with their parts → each file is stored as a
    /// related file of its record (FILES); ErrorFiles lists the refused ones (name already used: E0009).</summary>
    static Response UploadRelated(Request req, Store store)
    {
        var errors = new JsonArray();
        foreach (var (item, bytes) in Uploads(req))
        {
            var id = Store.Cell(item, "RECORD_ID");
            var rec = store.Record(id);
            var fileName = Store.Cell(item, "FILE_NAME") + Store.Cell(item, "DOC_KIND_KBN");
            var holder = Store.Cell(rec, "CHECKOUT_USER_ID");
            var files = rec?["FILES"] as JsonArray ?? new JsonArray();
            var why = rec == null ? E_GONE
                : Level(store, rec, req.UserId) < EDIT ? E_RIGHT
                : holder != "" && holder != req.UserId ? E_OTHER
                : bytes == null ? E_NO_FILE
                : Store.Cell(item, "FILE_NAME").Trim() == ""
                  || files.OfType<JsonObject>().Any(f => Store.Cell(f, "FILE_NAME").Equals(fileName, StringComparison.OrdinalIgnoreCase))
                  || Store.Cell(rec, "FILE_NAME").Equals(fileName, StringComparison.OrdinalIgnoreCase) ? E_UNIQUE : "";
            if (why != "")
            {
                errors.Add(Refused(id, rec, fileName, why, why == E_UNIQUE ? fileName : req.ProcName ?? ""));
                continue;
            }
            var fileId = NewFileId(store);
            store.Contents[fileId] = bytes;
            files.Add(new JsonObject
            {
                ["FILE_ID"] = fileId, ["FILE_NAME"] = fileName, ["DOC_KIND_KBN"] = Store.Cell(item, "DOC_KIND_KBN"),
                ["SORT_KEY"] = files.Count + 1,
            });
            rec["FILES"] = files;
        }
        return Response.Ok(new JsonObject { ["ErrorFiles"] = errors });
    }

    /// <summary>CheckInUpload: Files (the edited main files of records the caller has checked out), MACHINE_NAME →
    /// each becomes its record's main file; UploadedRecords, ErrorFiles.</summary>
    static Response CheckInUpload(Request req, Store store)
    {
        var errors = new JsonArray();
        var uploaded = new JsonArray();
        foreach (var (item, bytes) in Uploads(req))
        {
            var id = Store.Cell(item, "RECORD_ID");
            var rec = store.Record(id);
            var fileName = Store.Cell(item, "FILE_NAME") + Store.Cell(item, "DOC_KIND_KBN");
            var why = NotMine(rec, req.UserId);
            if (why == "" && bytes == null) why = E_NO_FILE;
            if (why != "")
            {
                errors.Add(Refused(id, rec, fileName, why, req.ProcName ?? ""));
                continue;
            }
            var fileId = NewFileId(store);
            store.Contents[fileId] = bytes;
            rec["FILE_ID"] = fileId;
            rec["FILE_NAME"] = fileName;
            rec["DOC_KIND_KBN"] = Store.Cell(item, "DOC_KIND_KBN");
            rec["FILE_SIZE"] = bytes.Length.ToString();
            rec["MACHINE_NAME"] = req.Param("MACHINE_NAME") ?? "";
            rec["UPD_DATE"] = Now();
            rec["UPD_USER_ID"] = req.UserId;
            uploaded.Add(id);
        }
        return Response.Ok(new JsonObject { ["ErrorFiles"] = errors, ["UploadedRecords"] = uploaded });
    }

    /// <summary>CheckInOnly: RecordIds → the caller's check-outs end (a history row each); CheckinRecords, ErrorRecords.</summary>
    static Response CheckInOnly(Request req, Store store)
    {
        var done = new JsonArray();
        var errors = EachOwnCheckout(req, store, rec =>
        {
            rec["CHECKOUT_USER_ID"] = "";
            rec["MACHINE_NAME"] = "";
            rec.Remove("CHECKOUT_BASE");
            rec["CHECKIN_DATE"] = Now();
            rec["CHECKIN_USER_ID"] = req.UserId;
            Property.AddHistory(store, rec, req.UserId, "CHECKIN", string.IsNullOrEmpty(req.ProcName) ? "チェックイン" : req.ProcName, "");
            done.Add(Info(rec));
        });
        return Response.Ok(new JsonObject { ["ErrorRecords"] = errors, ["CheckinRecords"] = done });
    }

    /// <summary>Hands each of the RecordIds the caller has checked out to <paramref name="act"/>; the others are
    /// returned refused.</summary>
    static JsonArray EachOwnCheckout(Request req, Store store, Action<JsonObject> act)
    {
        var errors = new JsonArray();
        foreach (var id in Texts(req.Params["RecordIds"]))
        {
            var rec = store.Record(id);
            var why = NotMine(rec, req.UserId);
            if (why != "") errors.Add(Refused(id, rec, null, why, req.ProcName ?? ""));
            else act(rec);
        }
        return errors;
    }

    /// <summary>CheckoutCancel: RecordIds → the caller's check-outs end and the records take back the revision and
    /// main file they had when checked out; ErrorRecords.</summary>
    static Response CheckoutCancel(Request req, Store store)
    {
        var errors = EachOwnCheckout(req, store, rec =>
        {
            if (rec["CHECKOUT_BASE"] is JsonObject before)
            {
                foreach (var (key, value) in before) rec[key] = value?.DeepClone();
            }
            rec.Remove("CHECKOUT_BASE");
            rec["CHECKOUT_USER_ID"] = "";
            rec["MACHINE_NAME"] = "";
        });
        return Response.Ok(new JsonObject { ["ErrorRecords"] = errors });
    }

    // ---- 6.4 check-out / revision-up dialog ----

    /// <summary>G0017_CHECK_COUNT_UP_BUTTON: RecordIdList → the records that can be checked out are locked for the
    /// caller (HaitaList, RecordIdList); CountUpList has one row per record (OK_FLG, ERROR_ID, revision before and
    /// after); ReasonList the texts of the reasons; ErrorList the records that are gone or locked by another user
    /// (then E0121).</summary>
    static Response CountUpInit(Request req, Store store)
    {
        var ids = Texts(req.Params["RecordIdList"]);
        var candidates = ids.Where(id => CheckoutRefusal(store, store.Record(id), req.UserId) == "").ToList();
        var holders = Server.Handlers.Haita.Take(req, store, LOCK_RECORD, candidates);
        var errors = new JsonArray();
        var rows = new JsonArray();
        var haita = new JsonArray();
        var locked = new JsonArray();
        var reasons = new List<string>();
        string other = null;
        foreach (var id in ids)
        {
            var rec = store.Record(id);
            if (rec == null)
            {
                errors.Add(Refused(id, null, null, E_GONE));
                continue;
            }
            if (holders.TryGetValue(id, out var holder) && holder.Id != req.UserId)
            {
                other ??= holder.Name;
                errors.Add(Refused(id, rec, null, E_LOCKED));
                continue;
            }
            var why = CheckoutRefusal(store, rec, req.UserId);
            if (why == "")
            {
                haita.Add(Haita(LOCK_RECORD, id));
                locked.Add(id);
            }
            else reasons.Add(why);
            var group = store.Table("zokusei_groups").FirstOrDefault(g => Store.Cell(g, "ZOKUSEI_GROUP_ID") == Store.Cell(rec, "ZOKUSEI_GROUP_ID"));
            rows.Add(new JsonObject
            {
                ["RECORD_ID"] = id, ["RECORD_NAME"] = Store.Cell(rec, "RECORD_NAME"),
                ["ZOKUSEI_GROUP_NAME"] = Store.Cell(group, "ZOKUSEI_GROUP_NAME"), ["ZOKUSEI_KOMOKU_NAME"] = "",
                ["KAITEI_BEFORE_NO"] = Store.Cell(rec, "KAITEI_NO"), ["KAITEI_AFTER_NO"] = why == "" ? (Int(rec, "KAITEI_NO") + 1).ToString() : "",
                ["UP_FLG"] = "0", ["OPEN_FLG"] = "0", ["OK_FLG"] = why == "" ? "1" : "0", ["ERROR_ID"] = why,
                ["FILE_FLG"] = Store.Cell(rec, "FILE_ID") == "" ? "0" : "1",
            });
        }
        var reasonList = new JsonArray();
        foreach (var id in reasons.Distinct())
            reasonList.Add(new JsonObject { ["VALUE_SUPPORT1"] = id, ["KOMOKU_NAME"] = Text(store, req.Language, id, req.ProcName ?? "") });
        if (rows.Count == 0 && other == null)
        {
            var none = Response.Message(E_GONE);
            none.Data["ErrorList"] = errors;
            return none;
        }
        var res = other != null ? Response.Message(E_LOCKED, other) : Response.Ok();
        res.Data["ReasonList"] = reasonList;
        res.Data["RecordIdList"] = locked;
        res.Data["CountUpList"] = rows;
        res.Data["HaitaList"] = haita;
        res.Data["ErrorList"] = errors;
        return res;
    }

    /// <summary>VERSION_UP: RecordIds (locked by the dialog), CountUpList (UP_FLG "1": raise the revision) → the records
    /// are checked out to the caller; ErrorRecords, CheckoutRecords / DownloadFiles (the records now checked out).</summary>
    static Response VersionUp(Request req, Store store)
    {
        var ids = Texts(req.Params["RecordIds"]);
        var rows = (req.Params["CountUpList"] as JsonArray ?? new JsonArray()).OfType<JsonObject>().ToList();
        var holders = Server.Handlers.Haita.Take(req, store, LOCK_RECORD, ids);
        var errors = new JsonArray();
        var done = new JsonArray();
        foreach (var id in ids)
        {
            var rec = store.Record(id);
            var why = holders.TryGetValue(id, out var holder) && holder.Id != req.UserId ? E_LOCKED : CheckoutRefusal(store, rec, req.UserId);
            if (why != "")
            {
                errors.Add(Refused(id, rec, null, why, req.ProcName ?? ""));
                continue;
            }
            rec["CHECKOUT_BASE"] = new JsonObject
            {
                ["KAITEI_NO"] = rec["KAITEI_NO"]?.DeepClone(), ["FILE_ID"] = Store.Cell(rec, "FILE_ID"),
                ["FILE_NAME"] = Store.Cell(rec, "FILE_NAME"), ["DOC_KIND_KBN"] = Store.Cell(rec, "DOC_KIND_KBN"), ["FILE_SIZE"] = Store.Cell(rec, "FILE_SIZE"),
            };
            if (rows.Any(r => Store.Cell(r, "RECORD_ID") == id && Store.Cell(r, "UP_FLG") is "1" or "True" or "true"))
                rec["KAITEI_NO"] = Int(rec, "KAITEI_NO") + 1;
            rec["CHECKOUT_USER_ID"] = req.UserId;
            rec["MACHINE_NAME"] = "";
            rec["CHECKOUT_DATE"] = Now();
            done.Add(Info(rec));
        }
        return Response.Ok(new JsonObject { ["ErrorRecords"] = errors, ["CheckoutRecords"] = done, ["DownloadFiles"] = done.DeepClone() });
    }

    // ---- 6.7 record security ----

    /// <summary>DP004: RecordIdList, IsReadOnly → UserList, UserGroupList, RecordSecurityList (each record's rows;
    /// IS_EDITABLE "1" where the caller manages the record and holds its security lock, else the lock holder),
    /// HaitaList (the locks taken).</summary>
    static Response SecurityLoad(Request req, Store store)
    {
        var readOnly = req.Param("IsReadOnly") == "1";
        var records = Texts(req.Params["RecordIdList"]).Select(id => store.Record(id)).Where(r => r != null).ToList();
        if (records.Count == 0) return Response.Message(E_GONE);
        var manageable = readOnly ? new List<string>()
            : records.Where(r => Level(store, r, req.UserId) >= MANAGE).Select(r => Store.Cell(r, "RECORD_ID")).ToList();
        var holders = Server.Handlers.Haita.Take(req, store, LOCK_SECURITY, manageable);
        var users = new JsonArray();
        foreach (var u in store.Users.Where(u => Store.Cell(u, "DEL_FLG") != "1"))
            users.Add(new JsonObject { ["USER_ID"] = Store.Cell(u, "USER_ID"), ["USER_NAME"] = store.UserName(Store.Cell(u, "USER_ID")) });
        var groups = new JsonArray();
        foreach (var g in store.Table("master-groups").Where(g => Store.Cell(g, "DEL_FLG") != "1"))
            groups.Add(new JsonObject { ["USER_GROUP_ID"] = Store.Cell(g, "GROUP_ID"), ["USER_GROUP_NAME"] = Store.Cell(g, "GROUP_NAME") });
        var list = new JsonArray();
        var haita = new JsonArray();
        foreach (var rec in records)
        {
            var id = Store.Cell(rec, "RECORD_ID");
            var held = holders.TryGetValue(id, out var h) ? h : ("", "");
            var editable = manageable.Contains(id) && held.Item1 == req.UserId;
            if (editable) haita.Add(Haita(LOCK_SECURITY, id));
            var lines = new JsonArray();
            foreach (var s in Security(store, id))
            {
                var kbn = Store.Cell(s, "SECURITY_KBN");
                var sid = Store.Cell(s, "SECURITY_ID");
                lines.Add(new JsonObject
                {
                    ["RECORD_ID"] = id, ["NEW_FLG"] = "0", ["UPD_FLG"] = "0", ["DEL_FLG"] = "0", ["SECURITY_KBN"] = kbn, ["SECURITY_ID"] = sid,
                    ["SECURITY_NAME"] = kbn == "U" ? store.UserName(sid)
                        : Store.Cell(store.Table("master-groups").FirstOrDefault(g => Store.Cell(g, "GROUP_ID") == sid), "GROUP_NAME"),
                    ["SECURITY"] = Store.Cell(s, "SECURITY"),
                });
            }
            list.Add(new JsonObject
            {
                ["RECORD_ID"] = id, ["RECORD_NAME"] = Store.Cell(rec, "RECORD_NAME"),
                ["HAITA_USER_ID"] = held.Item1 == req.UserId ? "" : held.Item1, ["HAITA_USER_NAME"] = held.Item1 == req.UserId ? "" : held.Item2,
                ["IS_EDITABLE"] = editable ? "1" : "0", ["RECORD_SECURITY"] = lines,
            });
        }
        return Response.Ok(new JsonObject { ["UserList"] = users, ["UserGroupList"] = groups, ["RecordSecurityList"] = list, ["HaitaList"] = haita });
    }

    /// <summary>DP006: RecordSecurityList (changed rows: DEL_FLG "1" removes, else the row's level is set) → stored
    /// when the caller manages every record named and no other user holds its security lock; nothing is
    /// stored otherwise.</summary>
    static Response SecuritySave(Request req, Store store)
    {
        var rows = (req.Params["RecordSecurityList"] as JsonArray ?? new JsonArray()).OfType<JsonObject>().ToList();
        var ids = rows.Select(r => Store.Cell(r, "RECORD_ID")).Distinct().ToList();
        if (ids.Count == 0) return Response.Message(E_GONE);
        var holders = Server.Handlers.Haita.Take(req, store, LOCK_SECURITY, ids);
        foreach (var id in ids)
        {
            var rec = store.Record(id);
            if (rec == null) return Response.Message(E_GONE);
            if (holders.TryGetValue(id, out var holder) && holder.Id != req.UserId) return Response.Message(E_LOCKED, holder.Name);
            if (Level(store, rec, req.UserId) < MANAGE) return Response.Message(E_RIGHT, req.ProcName ?? "");
        }
        foreach (var row in rows)
        {
            var kbn = Store.Cell(row, "SECURITY_KBN");
            var sid = Store.Cell(row, "SECURITY_ID");
            var known = kbn == "U" ? store.FindUser(sid) != null
                : kbn == "G" && store.Table("master-groups").Any(g => Store.Cell(g, "GROUP_ID") == sid);
            if (!known || Store.Cell(row, "DEL_FLG") != "1" && Store.Cell(row, "SECURITY") is not ("1" or "3" or "7"))
                return Response.Message(E_VALUE, req.ProcName ?? "");
        }
        var table = store.Table("files-security");
        foreach (var row in rows)
        {
            var id = Store.Cell(row, "RECORD_ID");
            var kbn = Store.Cell(row, "SECURITY_KBN");
            var sid = Store.Cell(row, "SECURITY_ID");
            table.RemoveAll(s => Store.Cell(s, "RECORD_ID") == id && Store.Cell(s, "SECURITY_KBN") == kbn && Store.Cell(s, "SECURITY_ID") == sid);
            if (Store.Cell(row, "DEL_FLG") != "1")
                table.Add(new JsonObject { ["RECORD_ID"] = id, ["SECURITY_KBN"] = kbn, ["SECURITY_ID"] = sid, ["SECURITY"] = Store.Cell(row, "SECURITY") });
        }
        return Response.Ok();
    }
}
