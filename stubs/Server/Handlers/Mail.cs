// Web API server stand-in: mail notices (push-notice list/setting, mail-notice list/setting,
// contract-document notices and their mail texts) and the SMTP settings. Settings are only stored.
using System.Text.Json.Nodes;

namespace Server.Handlers;

public static class Mail
{
    /// <summary>Message id for a saved or deleted setting.</summary>
    public const string I_DONE = "I0001";
    /// <summary>Message id for no (known) folder or setting given.</summary>
    public const string E_NO_TARGET = "E0098";
    /// <summary>Message id for a setting to open that was deleted meanwhile ({0}: the setting).</summary>
    public const string E_DELETED = "E0085";
    /// <summary>Message id for a setting to save or delete that no longer exists ({0}: the setting, {1}: the operation).</summary>
    public const string E_GONE = "E0112";
    /// <summary>Message id for a name another setting of the folder already has ({0}: the name).</summary>
    public const string E_DUPLICATE = "E0022";

    public static void Register(Dictionary<string, Handler> map)
    {
        map.Add("GET_MAILSMTP", Smtp);
        map.Add("API0007", PushNoticeList);
        map.Add("P_M_PUSH_NOTICE_INIT", PushNotice);
        map.Add("getZokuseiKomokuTree", ZokuseiKomokuTree);
        map.Add("MailNotice", MailNoticeList);
        map.Add("WA_API_MJ0040_GET_FIRST", MailNoticeOpen);
        map.Add("selectSettingForEditAndCopyMailNotice", MailNoticeSelect);
        map.Add("selectUserGroupMailNotice", Filter("UserGroupList"));
        map.Add("selectUserMailNotice", Filter("UserList"));
        map.Add("selectZokuseiList", Filter("MailToKomokuList"));
        map.Add("MailNoticeSetting", MailNoticeSetting);
        map.Add("API_SPR_KEIYAKUSYO_NOTICE", Keiyakusyo);
        map.Add("DmsCommonWebApi", MailTexts);
    }

    /// <summary>A filter button: the rows of one list whose name begins with PREFIX_WORD.</summary>
    static Handler Filter(string key) => (req, store) =>
    {
        var prefix = req.Param("PREFIX_WORD") ?? "";
        var table = key switch
        {
            "UserGroupList" => GroupTable(store),
            "UserList" => UserTable(store),
            _ => KomokuTable(store),
        };
        var name = key switch { "UserGroupList" => "USER_GROUP_NAME", "UserList" => "USER_NAME", _ => "ZOKUSEI_KOMOKU_NAME" };
        var rows = new JsonArray();
        foreach (var row in table.OfType<JsonObject>().Where(r => Store.Cell(r, name).StartsWith(prefix)).ToList())
            rows.Add(row.DeepClone());
        return Response.Ok(new JsonObject { [key] = rows });
    };

    // ---------------------------------------------------------------- shared pieces

    /// <summary>A list parameter as strings (a JSON array, or one string).</summary>
    static List<string> List(Request req, string key) => req.Params[key] switch
    {
        JsonArray a => a.Select(n => Request.Text(n) ?? "").ToList(),
        null => new List<string>(),
        var n => new List<string> { Request.Text(n) ?? "" },
    };

    static JsonArray Strings(IEnumerable<string> values) => new JsonArray(values.Select(v => (JsonNode)JsonValue.Create(v)).ToArray());

    static List<string> Ids(JsonObject row, string column) =>
        (row[column] as JsonArray ?? new JsonArray()).Select(n => Request.Text(n) ?? "").ToList();

    /// <summary>A table of one id column holding the given ids.</summary>
    static JsonArray IdTable(string column, IEnumerable<string> ids)
    {
        var t = new JsonArray();
        foreach (var id in ids) t.Add(new JsonObject { [column] = id });
        return t;
    }

    static string Now() => DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");

    /// <summary>A new id: the prefix and one more than the highest number in use.</summary>
    static string NextId(List<JsonObject> rows, string column, string prefix)
    {
        var max = rows.Select(r => Store.Cell(r, column)).Where(v => v.StartsWith(prefix))
            .Select(v => int.TryParse(v[prefix.Length..], out var n) ? n : 0).DefaultIfEmpty(0).Max();
        return prefix + (max + 1).ToString("0000");
    }

    /// <summary>The folder's path from the top of its tree, names joined by "/".</summary>
    static string FolderPath(Store store, string folderId)
    {
        var names = new List<string>();
        var folder = store.Folders.FirstOrDefault(f => Store.Cell(f, "FOLDER_ID") == folderId);
        while (folder != null && names.Count < 50)
        {
            names.Insert(0, Store.Cell(folder, "FOLDER_NAME"));
            var parent = Store.Cell(folder, "PFOLDER_ID");
            folder = store.Folders.FirstOrDefault(f => Store.Cell(f, "FOLDER_ID") == parent);
        }
        return string.Join("/", names);
    }

    static JsonObject Folder(Store store, string folderId) =>
        store.Folders.FirstOrDefault(f => Store.Cell(f, "FOLDER_ID") == folderId);

    static string UserName(Store store, string userId) => Store.Cell(store.FindUser(userId), "USER_NAME");

    static IEnumerable<JsonObject> ActiveUsers(Store store) => store.Users.Where(u => Store.Cell(u, "DEL_FLG") != "1");

    static JsonArray GroupTable(Store store)
    {
        var t = new JsonArray();
        foreach (var g in store.Table("mail-user_groups"))
            t.Add(new JsonObject { ["USER_GROUP_ID"] = Store.Cell(g, "USER_GROUP_ID"), ["USER_GROUP_NAME"] = Store.Cell(g, "USER_GROUP_NAME") });
        return t;
    }

    static JsonArray UserTable(Store store)
    {
        var t = new JsonArray();
        foreach (var u in ActiveUsers(store))
            t.Add(new JsonObject { ["USER_ID"] = Store.Cell(u, "USER_ID"), ["USER_NAME"] = Store.Cell(u, "USER_NAME") });
        return t;
    }

    /// <summary>The attribute items that can name a recipient or be shown in a mail.</summary>
    static JsonArray KomokuTable(Store store)
    {
        var t = new JsonArray();
        var groups = store.Table("zokusei_groups").Where(g => Store.Cell(g, "DEL_FLG") != "1").ToList();
        foreach (var g in groups)
        {
            var gid = Store.Cell(g, "ZOKUSEI_GROUP_ID");
            foreach (var k in store.Table("zokusei_items").Where(k => Store.Cell(k, "ZOKUSEI_GROUP_ID") == gid))
            {
                t.Add(new JsonObject
                {
                    ["ZOKUSEI_GROUP_ID"] = gid,
                    ["ZOKUSEI_GROUP_NAME"] = Store.Cell(g, "ZOKUSEI_GROUP_NAME"),
                    ["ZOKUSEI_KOMOKU_ID"] = Store.Cell(k, "ZOKUSEI_KOMOKU_ID"),
                    ["ZOKUSEI_KOMOKU_NAME"] = Store.Cell(k, "ZOKUSEI_KOMOKU_NAME"),
                    // 表示項目の一覧の 3 列（グループID, 項目ID, "グループ名.項目名"）の二通りの名前
                    ["ITEM_NAME"] = gid,
                    ["ITEM_ID"] = Store.Cell(k, "ZOKUSEI_KOMOKU_ID"),
                    ["ITEM_TYPE"] = Store.Cell(g, "ZOKUSEI_GROUP_NAME") + "." + Store.Cell(k, "ZOKUSEI_KOMOKU_NAME"),
                    ["ZOKUSEI_ID"] = gid,
                    ["ZOKUSEID_ITEM"] = Store.Cell(k, "ZOKUSEI_KOMOKU_ID"),
                    ["ZOKUSEI_NAME"] = Store.Cell(g, "ZOKUSEI_GROUP_NAME") + "." + Store.Cell(k, "ZOKUSEI_KOMOKU_NAME"),
                });
            }
        }
        return t;
    }

    /// <summary>An attribute item's row of KomokuTable, or a row with the ids alone.</summary>
    static JsonObject Komoku(Store store, string groupId, string komokuId) =>
        (JsonObject)(KomokuTable(store).OfType<JsonObject>().FirstOrDefault(r => Store.Cell(r, "ZOKUSEI_GROUP_ID") == groupId
            && Store.Cell(r, "ZOKUSEI_KOMOKU_ID") == komokuId)?.DeepClone()
            ?? new JsonObject { ["ZOKUSEI_GROUP_ID"] = groupId, ["ZOKUSEI_KOMOKU_ID"] = komokuId, ["ITEM_NAME"] = groupId, ["ITEM_ID"] = komokuId, ["ITEM_TYPE"] = groupId + "." + komokuId });

    /// <summary>Rows of pairs stored as [a1, b1, a2, b2, …].</summary>
    static IEnumerable<(string, string)> Pairs(List<string> flat)
    {
        for (var i = 0; i + 1 < flat.Count; i += 2) yield return (flat[i], flat[i + 1]);
    }

    // ---------------------------------------------------------------- SMTP (§15)

    /// <summary>PROC_ID_GET: the stored SMTP settings; PROC_ID_SET: store them.</summary>
    static Response Smtp(Request req, Store store)
    {
        var rows = store.Table("mail-smtp");
        if (rows.Count == 0) rows.Add(new JsonObject());
        var smtp = rows[0];
        var keys = new[] { "SmtpServer", "SmtpPortNo", "SmtpUser", "SmtpPassword", "FromAddress", "SslFlg", "SmtpAuthFlg" };
        if (req.ProcId == "PROC_ID_SET")
        {
            foreach (var key in keys) smtp[key] = req.Param(key) ?? "";
            return Response.Message(I_DONE);
        }
        var data = new JsonObject();
        foreach (var key in keys) data[key] = Store.Cell(smtp, key);
        return Response.Ok(data);
    }

    // ---------------------------------------------------------------- push notices (§9.1)

    static List<JsonObject> PushNotices(Store store) => store.Table("mail-push_notices");

    /// <summary>The push-notice settings (all for an administrator, else the caller's own).</summary>
    static Response PushNoticeList(Request req, Store store)
    {
        var lang = store.Lang(req.Language);
        var list = new JsonArray();
        foreach (var n in PushNotices(store).Where(n => req.Param("AdminFlg") == "1" || Store.Cell(n, "OWNER_USER_ID") == req.UserId))
        {
            var trigger = store.Table("mail-triggers").FirstOrDefault(t => Store.Cell(t, "KUBUN_VALUE") == Store.Cell(n, "TRIGGER_KBN"));
            list.Add(new JsonObject
            {
                ["PUSH_NOTICE_ID"] = Store.Cell(n, "PUSH_NOTICE_ID"),
                ["PUSH_NOTICE_NAME"] = Store.Cell(n, "PUSH_NOTICE_NAME"),
                ["FOLDER_NAME"] = FolderPath(store, Store.Cell(n, "FOLDER_ID")),
                ["TRIGGER_KBN"] = Store.Cell(trigger, lang) is var t && t != "" ? t : Store.Cell(trigger, "JPN"),
                ["OWNER_USER_NAME"] = UserName(store, Store.Cell(n, "OWNER_USER_ID")),
                ["PUSH_NOTICE_OFF_FLG"] = Store.Cell(n, "PUSH_NOTICE_OFF_FLG"),
            });
        }
        return Response.Ok(new JsonObject { ["MailNoticeList"] = list });
    }

    /// <summary>SEARCH / EDIT / REGIST / UPDATE / DELETE of one push-notice setting.</summary>
    static Response PushNotice(Request req, Store store)
    {
        var id = req.Param("PushNoticeId") ?? "";
        var notice = PushNotices(store).FirstOrDefault(n => Store.Cell(n, "PUSH_NOTICE_ID") == id && id != "");
        switch (req.ProcId)
        {
            case "SEARCH":
            case "EDIT":
            {
                if (id != "" && notice == null) return Response.Message(E_DELETED, id);
                var folderId = notice != null ? Store.Cell(notice, "FOLDER_ID") : req.Param("FolderId") ?? "";
                if (Folder(store, folderId) == null) return Response.Message(E_NO_TARGET);
                return Response.Ok(PushNoticeData(store, folderId, notice));
            }
            case "REGIST":
            case "UPDATE":
            {
                var name = req.Param("PushNoticeName") ?? "";
                var folderId = req.Param("FolderId") ?? "";
                if (req.ProcId == "UPDATE" && notice == null) return Response.Message(E_GONE, name, req.ProcName ?? "");
                if (PushNotices(store).Any(n => n != notice && Store.Cell(n, "FOLDER_ID") == folderId && Store.Cell(n, "PUSH_NOTICE_NAME") == name))
                    return Response.Message(E_DUPLICATE, name);
                if (notice == null)
                {
                    notice = new JsonObject
                    {
                        ["PUSH_NOTICE_ID"] = NextId(PushNotices(store), "PUSH_NOTICE_ID", "PN"),
                        ["OWNER_USER_ID"] = req.UserId,
                    };
                    PushNotices(store).Add(notice);
                }
                notice["PUSH_NOTICE_NAME"] = name;
                notice["FOLDER_ID"] = folderId;
                notice["TRIGGER_KBN"] = req.Param("TriggerKbn") ?? "";
                notice["PUSH_NOTICE_OFF_FLG"] = req.Param("PushNoticeOffFlg") == "1" ? "1" : "0";
                notice["GROUPS"] = Strings(List(req, "GroupIdList"));
                notice["USERS"] = Strings(List(req, "UserIdList"));
                var langs = List(req, "SubjectLang");
                var subjects = List(req, "Subject");
                var subjectRows = new JsonArray();
                for (var i = 0; i < langs.Count && i < subjects.Count; i++)
                    subjectRows.Add(new JsonObject { ["KUBUN_VALUE"] = langs[i], ["PUSH_NOTICE_DIS_STRING"] = subjects[i] });
                notice["SUBJECTS"] = subjectRows;
                var groupIds = (req.Param("ZokuseiGroiupId") ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries);
                var komokuIds = (req.Param("ZokuseiKomokuId") ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries);
                var zokusei = new JsonArray();
                for (var i = 0; i < groupIds.Length && i < komokuIds.Length; i++)
                    zokusei.Add(new JsonObject { ["ZOKUSEI_GROUP_ID"] = groupIds[i], ["ZOKUSEI_KOMOKU_ID"] = komokuIds[i] });
                notice["ZOKUSEI"] = zokusei;
                return Response.Message(I_DONE);
            }
            case "DELETE":
                if (notice == null) return Response.Message(E_GONE, id, req.ProcName ?? "");
                PushNotices(store).Remove(notice);
                return Response.Message(I_DONE);
        }
        return Response.Fail("E0210");
    }

    /// <summary>The members of a SEARCH / EDIT answer for a folder and, when given, one setting.</summary>
    static JsonObject PushNoticeData(Store store, string folderId, JsonObject notice)
    {
        var list = new JsonArray();
        foreach (var n in PushNotices(store).Where(n => Store.Cell(n, "FOLDER_ID") == folderId))
            list.Add(new JsonObject
            {
                ["PUSH_NOTICE_ID"] = Store.Cell(n, "PUSH_NOTICE_ID"),
                ["PUSH_NOTICE_NAME"] = Store.Cell(n, "PUSH_NOTICE_NAME"),
                ["OWNER_USER_ID"] = Store.Cell(n, "OWNER_USER_ID"),
            });
        var triggers = new JsonArray();
        foreach (var t in store.Table("mail-triggers"))
            triggers.Add(new JsonObject { ["KUBUN_VALUE"] = Store.Cell(t, "KUBUN_VALUE"), ["KUBUN_NAME"] = Store.Cell(t, "JPN") });
        // 件名は言語ごとに 1 行（設定の件名があればそれ）
        var subjects = new JsonArray();
        foreach (var l in store.Languages)
        {
            var code = Store.Cell(l, "KUBUN_VALUE");
            var own = (notice?["SUBJECTS"] as JsonArray ?? new JsonArray()).OfType<JsonObject>().FirstOrDefault(s => Store.Cell(s, "KUBUN_VALUE") == code);
            subjects.Add(new JsonObject { ["KUBUN_VALUE"] = code, ["KOMOKU_NAME"] = Store.Cell(l, "KUBUN_NAME"), ["PUSH_NOTICE_DIS_STRING"] = Store.Cell(own, "PUSH_NOTICE_DIS_STRING") });
        }
        var zokusei = new JsonArray();
        foreach (var z in (notice?["ZOKUSEI"] as JsonArray ?? new JsonArray()).OfType<JsonObject>())
        {
            var k = Komoku(store, Store.Cell(z, "ZOKUSEI_GROUP_ID"), Store.Cell(z, "ZOKUSEI_KOMOKU_ID"));
            zokusei.Add(new JsonObject
            {
                ["ZOKUSEI_GROUP_ID"] = Store.Cell(z, "ZOKUSEI_GROUP_ID"),
                ["ZOKUSEI_KOMOKU_ID"] = Store.Cell(z, "ZOKUSEI_KOMOKU_ID"),
                ["ZOKUSEI_KOMOKU_NAME"] = Store.Cell(k, "ITEM_TYPE"),
            });
        }
        var data = new JsonObject
        {
            ["PushNoticeList"] = list,
            ["FolderPath"] = FolderPath(store, folderId),
            ["NoticeTriggerList"] = triggers,
            ["GroupList"] = GroupTable(store),
            ["UserList"] = UserTable(store),
            ["SubjectList"] = subjects,
            ["ZokuseiKomokuList"] = zokusei,
        };
        if (notice != null)
        {
            data["OwnerUserId"] = Store.Cell(notice, "OWNER_USER_ID");
            data["FolderId"] = folderId;
            data["PushNoticeName"] = Store.Cell(notice, "PUSH_NOTICE_NAME");
            data["TriggerKbn"] = Store.Cell(notice, "TRIGGER_KBN");
            data["GroupSelectList"] = IdTable("USER_GROUP_ID", Ids(notice, "GROUPS"));
            data["UserSelectList"] = IdTable("USER_ID", Ids(notice, "USERS"));
            data["PushNoticeOffFlg"] = Store.Cell(notice, "PUSH_NOTICE_OFF_FLG");
        }
        return data;
    }

    /// <summary>The attribute groups and their items as one flat tree (UcKomokuSelect's format).</summary>
    static Response ZokuseiKomokuTree(Request req, Store store)
    {
        var nodes = new JsonArray();
        foreach (var g in store.Table("zokusei_groups").Where(g => Store.Cell(g, "DEL_FLG") != "1"))
        {
            var gid = Store.Cell(g, "ZOKUSEI_GROUP_ID");
            nodes.Add(new JsonObject
            {
                ["FOLDER_ID"] = gid, ["PFOLDER_ID"] = "0", ["FOLDER_NAME"] = Store.Cell(g, "ZOKUSEI_GROUP_NAME"),
                ["ZOKUSEI_GROUP_ID"] = gid, ["Name"] = gid,
            });
            foreach (var k in store.Table("zokusei_items").Where(k => Store.Cell(k, "ZOKUSEI_GROUP_ID") == gid))
                nodes.Add(new JsonObject
                {
                    ["FOLDER_ID"] = gid + "/" + Store.Cell(k, "ZOKUSEI_KOMOKU_ID"), ["PFOLDER_ID"] = gid,
                    ["FOLDER_NAME"] = Store.Cell(k, "ZOKUSEI_KOMOKU_NAME"), ["ZOKUSEI_GROUP_ID"] = gid,
                    ["Name"] = Store.Cell(k, "ZOKUSEI_KOMOKU_ID"),
                });
        }
        return Response.Ok(new JsonObject { ["ZokuseiGroupList"] = nodes });
    }

    // ---------------------------------------------------------------- mail notices (§9.2)

    static List<JsonObject> MailNotices(Store store) => store.Table("mail-notices");

    static JsonObject FindMailNotice(Store store, string id) =>
        string.IsNullOrEmpty(id) ? null : MailNotices(store).FirstOrDefault(n => Store.Cell(n, "MAIL_NOTICE_ID") == id);

    /// <summary>Whom a notice goes to, as the list shows it: groups, users and attribute items.</summary>
    static string NoticeTarget(Store store, JsonObject n)
    {
        var names = new List<string>();
        names.AddRange(Ids(n, "GROUPS").Select(g => Store.Cell(store.Table("mail-user_groups").FirstOrDefault(r => Store.Cell(r, "USER_GROUP_ID") == g), "USER_GROUP_NAME")));
        names.AddRange(Ids(n, "USERS").Select(u => UserName(store, u)));
        names.AddRange(Pairs(Ids(n, "KOMOKU")).Select(p => Store.Cell(Komoku(store, p.Item1, p.Item2), "ITEM_TYPE")));
        return string.Join(",", names.Where(s => s != ""));
    }

    /// <summary>P0001: the settings with their last send result; P0004: the folder of one setting.</summary>
    static Response MailNoticeList(Request req, Store store)
    {
        if (req.ProcId == "P0004")
        {
            var notice = FindMailNotice(store, req.Param("MailNoticeId"));
            if (notice == null) return Response.Message(E_DELETED, req.Param("SettingSauce") ?? "");
            return Response.Ok(new JsonObject { ["FolderId"] = Store.Cell(notice, "FOLDER_ID") });
        }
        var list = new JsonArray();
        foreach (var n in MailNotices(store).Where(n => req.Param("AdminFlg") == "1" || Store.Cell(n, "OWNER_USER_ID") == req.UserId))
            list.Add(new JsonObject
            {
                ["MAIL_NOTICE_ID"] = Store.Cell(n, "MAIL_NOTICE_ID"),
                ["MAIL_NOTICE_NAME"] = Store.Cell(n, "MAIL_NOTICE_NAME"),
                ["FOLDER_NAME"] = FolderPath(store, Store.Cell(n, "FOLDER_ID")),
                ["OWNER_USER_NAME"] = UserName(store, Store.Cell(n, "OWNER_USER_ID")),
                ["NOTICE_TARGET"] = NoticeTarget(store, n),
                ["MAIL_NOTICE_OFF_FLG"] = Store.Cell(n, "NOTICE_OFF_FLG"),
                ["LAST_SEND_DATE"] = Store.Cell(n, "LAST_SEND_DATE"),
                ["SEND_RESULT"] = Store.Cell(n, "SEND_RESULT"),
                ["MESSAGE"] = Store.Cell(n, "MESSAGE"),
            });
        return Response.Ok(new JsonObject { ["MailNoticeList"] = list });
    }

    /// <summary>The notice lists of the setting screen (all groups, users, attribute items).</summary>
    static void Lists(JsonObject data, Store store)
    {
        data["UserGroupList"] = GroupTable(store);
        data["UserList"] = UserTable(store);
        data["MailToKomokuList"] = KomokuTable(store);
    }

    /// <summary>One notice's members as the setting screen reads them after opening or Edit/Copy.</summary>
    static void NoticeMembers(JsonObject data, Store store, JsonObject n)
    {
        data["FolderID"] = Store.Cell(n, "FOLDER_ID");
        data["MailNoticeName"] = Store.Cell(n, "MAIL_NOTICE_NAME");
        data["NoticeOffFlg"] = Store.Cell(n, "NOTICE_OFF_FLG");
        data["OwnerUserId"] = Store.Cell(n, "OWNER_USER_ID");
        data["CollectUnsendFlg"] = Store.Cell(n, "COLLECT_UNSEND_FLG");
        data["Subject"] = Store.Cell(n, "SUBJECT");
        data["Sentence"] = Store.Cell(n, "SENTENCE");
        Lists(data, store);
        data["NoticeUserGroupList"] = IdTable("USER_GROUP_ID", Ids(n, "GROUPS"));
        data["NoticeUserList"] = IdTable("USER_ID", Ids(n, "USERS"));
        var komoku = new JsonArray();
        foreach (var p in Pairs(Ids(n, "KOMOKU"))) komoku.Add(Komoku(store, p.Item1, p.Item2));
        data["NoticeMailToKomokuList"] = komoku;
        data["NoticeCCAddressList"] = new JsonArray(Ids(n, "CC").Select(a => (JsonNode)new JsonObject { ["ADDRESS"] = a }).ToArray());
        var disp = new JsonArray();
        foreach (var p in Pairs(Ids(n, "DISP"))) disp.Add(Komoku(store, p.Item1, p.Item2));
        data["NoticeDispKomokuList"] = disp;
    }

    /// <summary>Opening the setting screen: for a folder (FolderId) or for one notice (MailNoticeID).</summary>
    static Response MailNoticeOpen(Request req, Store store)
    {
        var data = new JsonObject();
        if (req.Params.ContainsKey("MailNoticeID"))
        {
            var notice = FindMailNotice(store, req.Param("MailNoticeID"));
            if (notice == null) return Response.Message(E_DELETED, req.Param("MailNoticeID") ?? "");
            var folder = Folder(store, Store.Cell(notice, "FOLDER_ID"));
            NoticeMembers(data, store, notice);
            data["LockedFlg"] = Store.Cell(folder, "DOC_KIND_KBN") == "1" ? "1" : "0";
            data["FolderPath"] = FolderPath(store, Store.Cell(notice, "FOLDER_ID"));
            return Response.Ok(data);
        }
        var folderId = req.Param("FolderId") ?? "";
        var f = Folder(store, folderId);
        if (f == null) return Response.Message(E_NO_TARGET);
        var list = new JsonArray();
        var notices = MailNotices(store).Where(n => Store.Cell(n, "FOLDER_ID") == folderId).ToList();
        // 先頭行はクライアントが「新規」に置き換える
        if (notices.Count > 0) list.Add(new JsonObject { ["MAIL_NOTICE_NAME"] = "", ["MAIL_NOTICE_ID"] = "", ["OWNER_USER_ID"] = "" });
        foreach (var n in notices)
            list.Add(new JsonObject
            {
                ["MAIL_NOTICE_NAME"] = Store.Cell(n, "MAIL_NOTICE_NAME"),
                ["MAIL_NOTICE_ID"] = Store.Cell(n, "MAIL_NOTICE_ID"),
                ["OWNER_USER_ID"] = Store.Cell(n, "OWNER_USER_ID"),
            });
        data["MailNoticeList"] = list;
        data["LockedFlg"] = Store.Cell(f, "DOC_KIND_KBN") == "1" ? "1" : "0";
        data["FolderPath"] = FolderPath(store, folderId);
        Lists(data, store);
        // 既定の表示項目: フォルダの属性グループの項目
        var disp = new JsonArray();
        foreach (var k in KomokuTable(store).OfType<JsonObject>().Where(k => Store.Cell(k, "ZOKUSEI_GROUP_ID") == Store.Cell(f, "ZOKUSEI_GROUP_ID")))
            disp.Add(k.DeepClone());
        data["DefaultDispColumn"] = disp;
        return Response.Ok(data);
    }

    /// <summary>Edit / Copy: one notice's members.</summary>
    static Response MailNoticeSelect(Request req, Store store)
    {
        var notice = FindMailNotice(store, req.Param("MailNoticeID"));
        if (notice == null) return Response.Message(E_DELETED, req.Param("SettingSource") ?? "");
        var data = new JsonObject();
        NoticeMembers(data, store, notice);
        return Response.Ok(data);
    }

    /// <summary>G0020: recipients' addresses; Insert / Update / Delete: store a notice.</summary>
    static Response MailNoticeSetting(Request req, Store store)
    {
        switch (req.ProcId)
        {
            case "G0020":
            {
                var ids = new List<string>();
                foreach (var g in List(req, "NoticeUserGroupList"))
                    ids.AddRange(Ids(store.Table("mail-user_groups").FirstOrDefault(r => Store.Cell(r, "USER_GROUP_ID") == g) ?? new JsonObject(), "USERS"));
                ids.AddRange(List(req, "NoticeUserList"));
                var rows = new JsonArray();
                foreach (var u in ids.Distinct().Select(store.FindUser).Where(u => u != null))
                    rows.Add(new JsonObject
                    {
                        ["USER_ID"] = Store.Cell(u, "USER_ID"), ["USER_NAME_KANA"] = Store.Cell(u, "USER_NM_KANA"),
                        ["USER_NAME"] = Store.Cell(u, "USER_NAME"), ["EMAIL"] = Store.Cell(u, "EMAIL"),
                    });
                return Response.Ok(new JsonObject { ["MailAddressList"] = rows });
            }
            case "Insert":
            case "Update":
            {
                var notice = req.ProcId == "Update" ? FindMailNotice(store, req.Param("MailNoticeID")) : null;
                var folderId = req.Param("FolderID") ?? "";
                var name = req.Param("MailNoticeName") ?? "";
                if (req.ProcId == "Update" && notice == null) return Response.Message(E_GONE, name, req.ProcName ?? "");
                if (Folder(store, folderId) == null) return Response.Message(E_NO_TARGET);
                if (MailNotices(store).Any(n => n != notice && Store.Cell(n, "FOLDER_ID") == folderId && Store.Cell(n, "MAIL_NOTICE_NAME") == name))
                    return Response.Message(E_DUPLICATE, name);
                if (notice == null)
                {
                    notice = new JsonObject
                    {
                        ["MAIL_NOTICE_ID"] = NextId(MailNotices(store), "MAIL_NOTICE_ID", "MN"),
                        ["OWNER_USER_ID"] = req.Param("OwnerUserId") is var o && !string.IsNullOrEmpty(o) ? o : req.UserId,
                        ["LAST_SEND_DATE"] = "", ["SEND_RESULT"] = "", ["MESSAGE"] = "",
                    };
                    MailNotices(store).Add(notice);
                }
                notice["MAIL_NOTICE_NAME"] = name;
                notice["FOLDER_ID"] = folderId;
                notice["NOTICE_OFF_FLG"] = req.Param("NoticeOffFlg") == "1" ? "1" : "0";
                notice["COLLECT_UNSEND_FLG"] = req.Param("CollectUnsendFlg") == "1" ? "1" : "0";
                notice["SUBJECT"] = string.Join("\n", List(req, "Subject"));
                notice["SENTENCE"] = string.Join("\n", List(req, "Sentence"));
                notice["GROUPS"] = Strings(List(req, "NoticeUserGroupList"));
                notice["USERS"] = Strings(List(req, "NoticeUserList"));
                notice["KOMOKU"] = Strings(List(req, "NoticeMailToKomokuList"));
                notice["CC"] = Strings(List(req, "NoticeCCAddressList"));
                notice["DISP"] = Strings(List(req, "NoticeDispKomokuList"));
                notice["UPDATE_DATE"] = Now();
                return Response.Message(I_DONE);
            }
            case "Delete":
            {
                var notice = FindMailNotice(store, req.Param("MailNoticeID"));
                if (notice == null) return Response.Message(E_GONE, req.Param("MailNoticeID") ?? "", req.ProcName ?? "");
                MailNotices(store).Remove(notice);
                return Response.Message(I_DONE);
            }
        }
        return Response.Fail("E0210");
    }

    // ---------------------------------------------------------------- contract notices (§9.3)

    /// <summary>KAKUNIN: the contract categories, date items, rules and registered notices; REGIST: store them.</summary>
    static Response Keiyakusyo(Request req, Store store)
    {
        var settings = store.Table("mail-keiyaku_settings");
        var ccs = store.Table("mail-keiyaku_cc");
        var registered = store.Table("mail-keiyaku_notices");
        if (req.ProcId == "PROCKEY_KEIYAKU_BTN_REGIST")
        {
            var settingRows = Store.Rows(req.Params["NoticeSettingList"]);
            settings.Clear();
            foreach (var row in settingRows.Where(r => Store.Cell(r, "DEL_FLG") != "1"))
            {
                var copy = (JsonObject)row.DeepClone();
                copy.Remove("DEL_FLG");
                copy.Remove("MOD_FLG");
                settings.Add(copy);
            }
            ccs.Clear();
            foreach (var row in Store.Rows(req.Params["NoticeSettingCCList"])) ccs.Add((JsonObject)row.DeepClone());
            foreach (var row in Store.Rows(req.Params["NoticeDeleteAllList"]))
                registered.RemoveAll(r => Store.Cell(r, "MAIL_NOTICE_ID") == Store.Cell(row, "MAIL_NOTICE_ID"));
            foreach (var row in Store.Rows(req.Params["NoticeModifyList"]))
                foreach (var del in Store.Rows(row["DELLIST"]))
                    registered.RemoveAll(r => Store.Cell(r, "MAIL_NOTICE_ID") == Store.Cell(del, "MAIL_NOTICE_ID"));
            foreach (var row in Store.Rows(req.Params["NoticeAddAllList"]).Concat(Store.Rows(req.Params["NoticeModifyList"])))
            {
                foreach (var n in Store.Rows(row["NOTICELIST"]))
                {
                    var id = NextId(registered, "MAIL_NOTICE_ID", "KN");
                    registered.Add(new JsonObject
                    {
                        ["ZOKUSEI_GROUP_ID"] = Store.Cell(row, "ZOKUSEI_GROUP_ID"),
                        ["ZOKUSEI_KOMOKU_ID"] = Store.Cell(row, "ZOKUSEI_KOMOKU_ID"),
                        ["FOLDER_ID"] = "F" + id,
                        ["PFOLDER_ID"] = Store.Cell(row, "PFOLDER_ID"),
                        ["MAIL_NOTICE_ID"] = id,
                        ["KUBUN_VALUE"] = Store.Cell(row, "ZOKUSEI_SELECT_ID"),
                        ["DATE_TYPE"] = Store.Cell(n, "DATE_TYPE"),
                        ["DATE_VALUE"] = Store.Cell(n, "ADD_VALUE"),
                        ["SUBJECT"] = Store.Cell(row, "SUBJECT"),
                    });
                }
            }
            return Response.Message(I_DONE);
        }
        // 通知条件: 記録の日付と日付の属性項目
        var terms = new JsonArray(store.Table("mail-keiyaku_terms").Select(t => (JsonNode)t.DeepClone()).ToArray());
        foreach (var k in store.Table("zokusei_items").Where(k => Store.Cell(k, "INPUT_TYPE") == "2"))
            terms.Add(new JsonObject { ["KomokuId"] = Store.Cell(k, "ZOKUSEI_GROUP_ID") + "/" + Store.Cell(k, "ZOKUSEI_KOMOKU_ID"), ["KomokuName"] = Store.Cell(k, "ZOKUSEI_KOMOKU_NAME") });
        // 契約区分: 選択肢の値
        var komoku = new JsonArray();
        foreach (var s in store.Table("zokusei_select"))
            komoku.Add(new JsonObject
            {
                ["ZOKUSEI_GROUP_ID"] = Store.Cell(s, "ZOKUSEI_GROUP_ID"), ["ZOKUSEI_KOMOKU_ID"] = Store.Cell(s, "ZOKUSEI_KOMOKU_ID"),
                ["ZOKUSEI_SELECT_ID"] = Store.Cell(s, "ZOKUSEI_SELECT_ID"), ["ZOKUSEI_SELECT_VALUE"] = Store.Cell(s, "SELECT_VALUE"),
                ["SORT_KEY"] = Store.Cell(s, "SORT_NO"),
            });
        return Response.Ok(new JsonObject
        {
            ["SearchTermList"] = terms,
            ["NoticeKomokuList"] = komoku,
            ["NoticeSettingList"] = new JsonArray(settings.Select(r => (JsonNode)r.DeepClone()).ToArray()),
            ["NoticeSettingCCList"] = new JsonArray(ccs.Select(r => (JsonNode)r.DeepClone()).ToArray()),
            ["RegisteredNoticeList"] = new JsonArray(registered.Select(r => (JsonNode)r.DeepClone()).ToArray()),
        });
    }

    /// <summary>Type Mail: PROC_SELECT the mail texts per notice kind; PROC_UPDATE store them.</summary>
    static Response MailTexts(Request req, Store store)
    {
        var texts = store.Table("mail-texts");
        if (req.ProcId == "PROC_UPDATE")
        {
            foreach (var row in Store.Rows(req.Params["SentenceList"]))
            {
                var key = Store.Cell(row, "KBN_KEY");
                var own = texts.FirstOrDefault(t => Store.Cell(t, "KBN_KEY") == key);
                if (own == null) texts.Add(own = new JsonObject { ["KBN_KEY"] = key });
                own["SENTENCE"] = Store.Cell(row, "SENTENCE");
            }
            return Response.Message(I_DONE);
        }
        return Response.Ok(new JsonObject { ["SentenceList"] = new JsonArray(texts.Select(r => (JsonNode)r.DeepClone()).ToArray()) });
    }
}
