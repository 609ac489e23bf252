// Web API server stand-in: the masters: users, groups and roles (M0004), attributes (M0003), system settings (M0005).
using System.Text.Json.Nodes;

namespace Server.Handlers;

public static class Masters
{
    /// <summary>Message id for a save or a check that succeeded.</summary>
    public const string I_DONE = "I0001";

    public static void Register(Dictionary<string, Handler> map)
    {
        map.Add("USER", UserLoad);
        map.Add("LoadT02Reference", UserLoad);
        map.Add("M0004DoProc", UserSave);
        map.Add("User_Del", UserDelete);
        map.Add("UserGroup", UserGroup);
        map.Add("M0005_SystemSetting", SystemSetting);
        Attributes.Add(map);
    }

    // ---- M0004: users, groups and roles ----

    /// <summary>NOW_GROUP_ID: the user's group ids, each wrapped in the client's separator.</summary>
    const string SEPARATE = "-@$!-";

    /// <summary>ProcId PROC_ID_LOAD / PROC_03, Params ProcType LOAD_USER_MASTER: the whole master.</summary>
    static Response UserLoad(Request req, Store store)
    {
        if (req.Param("ProcType") != "LOAD_USER_MASTER") return Response.Fail("E0210");
        var groups = new JsonArray();
        foreach (var g in store.Table("master-groups")) groups.Add(g.DeepClone());

        var users = new JsonArray();
        foreach (var u in store.Users) users.Add(UserRow(store, u));

        var functions = new JsonArray();
        foreach (var pg in store.RolePrograms.Select(r => Store.Cell(r, "PG_ID")).Distinct().OrderBy(p => p, StringComparer.Ordinal))
            functions.Add(new JsonObject { ["PG_ID"] = pg, ["PG_NAME"] = pg });

        return Response.Ok(new JsonObject
        {
            ["GroupTree"] = groups,
            ["SelectUserList"] = users,
            ["RollList"] = Rows(store.Roles),
            ["AccessList"] = Rows(store.Table("master-access")),
            ["FunctionList"] = functions,
            ["RollPgList"] = Rows(store.RolePrograms),
        });
    }

    static JsonArray Rows(IEnumerable<JsonObject> rows) => new JsonArray(rows.Select(r => (JsonNode)r.DeepClone()).ToArray());

    /// <summary>A user as the master's grid and the dialog read it.</summary>
    static JsonObject UserRow(Store store, JsonObject u)
    {
        var id = Store.Cell(u, "USER_ID");
        var roll = Store.Cell(u, "ROLL_ID");
        var del = Store.Cell(u, "DEL_FLG") == "1" ? "1" : "0";
        var member = string.Concat(store.Table("master-members").Where(m => Store.Cell(m, "USER_ID") == id)
            .Select(m => SEPARATE + Store.Cell(m, "GROUP_ID") + SEPARATE));
        return new JsonObject
        {
            ["USER_ID"] = id,
            ["LOGIN_ID"] = Store.Cell(u, "LOGIN_ID"),
            ["HASHED_PASSWORD"] = Store.Cell(u, "HASHED_PASSWORD"),
            ["PASSWORD"] = Store.Cell(u, "HASHED_PASSWORD"),
            ["USER_NAME"] = Store.Cell(u, "USER_NAME"),
            ["USER_NM"] = Store.Cell(u, "USER_NM"),
            ["USER_NAME_KANA"] = Store.Cell(u, "USER_NM_KANA"),
            ["USER_NM_KANA"] = Store.Cell(u, "USER_NM_KANA"),
            ["EMAIL"] = Store.Cell(u, "EMAIL"),
            ["ALERT_MAIL_ADRESS"] = Store.Cell(u, "EMAIL"),
            ["PERMISSION_ADM"] = Store.Cell(u, "PERMISSION_ADM"),
            ["ROLL_ID"] = roll,
            ["MEMBER_ROLL_ID"] = roll,
            ["ROLL_NAME"] = Store.Cell(store.Roles.FirstOrDefault(r => Store.Cell(r, "ROLL_ID") == roll), "ROLL_NAME"),
            ["SSO_RELATION"] = Store.Cell(u, "SSO_RELATION") == "1" ? "1" : "0",
            ["DEL_FLG"] = del,
            ["EIGYOBI_DEL"] = del,
            ["NOW_GROUP_ID"] = member,
            ["UPDATE_INDEX"] = Store.Cell(u, "UPDATE_INDEX"),
        };
    }

    /// <summary>ProcId M0004, ProcType SAVE_USER_MASTER: the save of the whole master passes the licence
    /// check of the licensed user count first; with licence management on that check always refuses
    /// (the licence part of Login.cs), so nothing is stored and the answer carries the refusal.</summary>
    static Response UserSave(Request req, Store store)
    {
        if (req.Param("ProcType") != "SAVE_USER_MASTER") return Response.Fail("E0210");
        if (store.Option("LicenseManagement") != "1") return Response.Fail("E0210");
        var licence = new JsonObject();
        Licence.Refuse(licence, Store.Cell(store.Systems["systems"] as JsonObject, "VERSION"));
        return Response.Ok(new JsonObject
        {
            ["CheckLicense"] = (bool)licence["CHECK_LICENSE"] ? "1" : "0",
            ["FeatureName"] = Request.Text(licence["FEATURE_NAME"]),
            ["LoginVersion"] = Request.Text(licence["LOGIN_VERSION"]),
            ["LastErrCode"] = (int)licence["LICENSE_ERROR_CODE"],
            ["LastErrMsg"] = Request.Text(licence["LICENSE_ERROR_MSG"]),
        });
    }

    /// <summary>Why a user may not be retired by the caller (null: may be).</summary>
    static Response Undeletable(Request req, Store store, string id)
    {
        var user = store.FindUser(id);
        if (user == null) return Response.Message("E0042", id ?? "");
        if (Store.Cell(user, "DEL_FLG") == "1") return Response.Message("E0085", id);
        if (Store.Cell(user, "USER_ID") == req.UserId) return Response.Message("E0031", id, Lang(req, store) == "JPN" ? "削除" : "deleted");
        return null;
    }

    static string Lang(Request req, Store store) => store.Lang(req.Language);

    /// <summary>ProcId P0004, Params USER_ID: retires the user (DEL_FLG = 1) and takes them out of their groups.</summary>
    static Response UserDelete(Request req, Store store)
    {
        var id = req.Param("USER_ID");
        var refused = Undeletable(req, store, id);
        if (refused != null) return refused;
        var user = store.FindUser(id);
        user["DEL_FLG"] = "1";
        user["UPDATE_INDEX"] = (int.TryParse(Store.Cell(user, "UPDATE_INDEX"), out var n) ? n + 1 : 1).ToString();
        store.Table("master-members").RemoveAll(m => Store.Cell(m, "USER_ID") == Store.Cell(user, "USER_ID"));
        store.Log.LogInformation("user {User} retired by {By}", id, req.UserId);
        return Response.Message(I_DONE, req.ProcName ?? "");
    }

    /// <summary>The user edit dialog: PROC_Q load (ProcType LOAD_USER, UserId), PROC_S save (ProcType
    /// SAVE_USER, USER_ID, USER_NM, PASSWORD, PERMISSION_ADM, EMAIL, ROLL_ID, SSO_RELATION, USER_NM_KANA,
    /// DEL_FLG), PROC_P may the user be deleted (USER_ID).</summary>
    static Response UserGroup(Request req, Store store)
    {
        switch (req.ProcId)
        {
            case "PROC_Q":
            {
                var user = store.FindUser(req.Param("UserId"));
                if (req.Param("ProcType") != "LOAD_USER" || user == null) return Response.Message("E0042", req.Param("UserId") ?? "");
                return Response.Ok(new JsonObject
                {
                    ["UserInfo"] = new JsonArray(UserRow(store, user)),
                    ["RollList"] = Rows(store.Roles),
                });
            }
            case "PROC_S":
            {
                if (req.Param("ProcType") != "SAVE_USER") return Response.Fail("E0210");
                var id = req.Param("USER_ID");
                var user = store.FindUser(id);
                if (user == null) return Response.Message("E0042", id ?? "");
                var caller = store.FindUser(req.UserId);
                var admin = Store.Cell(caller, "PERMISSION_ADM") == "1";
                // 本人か管理者だけが変更できる。管理者権限とロールは管理者だけが変える
                if (!admin && Store.Cell(user, "USER_ID") != Store.Cell(caller, "USER_ID")) return Response.Message("E0101", req.ProcName ?? "");
                var password = req.Param("PASSWORD") ?? "";
                if (password.Length != 64 || !password.All(Uri.IsHexDigit)) return Response.Message("E0272", "PASSWORD");
                var roll = req.Param("ROLL_ID") ?? "";
                if (!store.Roles.Any(r => Store.Cell(r, "ROLL_ID") == roll)) return Response.Message("E0042", roll);
                var email = req.Param("EMAIL") ?? "";
                if (email != "" && store.Users.Any(u => u != user && Store.Cell(u, "EMAIL") == email)) return Response.Message("E0022", email);

                user["USER_NM"] = req.Param("USER_NM") ?? "";
                user["USER_NAME"] = req.Param("USER_NM") ?? "";
                user["USER_NM_KANA"] = req.Param("USER_NM_KANA") ?? "";
                user["EMAIL"] = email;
                user["HASHED_PASSWORD"] = password.ToLowerInvariant();
                if (admin)
                {
                    user["PERMISSION_ADM"] = req.Param("PERMISSION_ADM") == "1" ? "1" : "0";
                    user["ROLL_ID"] = roll;
                    user["DEL_FLG"] = req.Param("DEL_FLG") == "1" ? "1" : "0";
                }
                user["SSO_RELATION"] = req.Param("SSO_RELATION") == "1" ? "1" : "0";
                user["UPDATE_INDEX"] = (int.TryParse(Store.Cell(user, "UPDATE_INDEX"), out var n) ? n + 1 : 1).ToString();
                return Response.Message(I_DONE, req.ProcName ?? "");
            }
            case "PROC_P":
                return Undeletable(req, store, req.Param("USER_ID")) ?? Response.Message(I_DONE, req.ProcName ?? "");
        }
        return Response.Fail("E0210");
    }

    // ---- M0005: system settings ----

    /// <summary>PROC_INIT: SystemSettingData (RecordAdminDelFlg, SearchLimit, SecurityLv, ThumbnailLimit);
    /// PROC_UPDATE: the same four, checked and stored (security level and thumbnail limit are the
    /// SECURITY / THUMBNAIL_DISPLAY_LIMIT_COUNT that DOWNLOAD_OPTIONS delivers).</summary>
    static Response SystemSetting(Request req, Store store)
    {
        var settings = store.Table("master-system");
        if (settings.Count == 0) settings.Add(new JsonObject());
        var row = settings[0];
        var systems = store.Systems["systems"] as JsonObject ?? new JsonObject();
        switch (req.ProcId)
        {
            case "PROC_INIT":
                return Response.Ok(new JsonObject
                {
                    ["SystemSettingData"] = new JsonObject
                    {
                        ["RecordAdminDelFlg"] = Store.Cell(row, "RecordAdminDelFlg") == "1" ? "1" : "0",
                        ["SearchLimit"] = Store.Cell(row, "SearchLimit"),
                        ["SecurityLv"] = Store.Cell(systems, "SECURITY"),
                        ["ThumbnailLimit"] = Store.Cell(systems, "THUMBNAIL_DISPLAY_LIMIT_COUNT"),
                    },
                });
            case "PROC_UPDATE":
            {
                var caller = store.FindUser(req.UserId);
                if (Store.Cell(caller, "PERMISSION_ADM") != "1") return Response.Message("E0101", req.ProcName ?? "");
                if (!int.TryParse(req.Param("SearchLimit"), out var search) || search < 1 || search > 9999)
                    return Response.Message("E0007", "SearchLimit", "1", "9999");
                if (!int.TryParse(req.Param("ThumbnailLimit"), out var thumbnail) || thumbnail < 1 || thumbnail > search)
                    return Response.Message("E0007", "ThumbnailLimit", "1", search.ToString());
                row["RecordAdminDelFlg"] = req.Param("RecordAdminDelFlg") == "1" ? "1" : "0";
                row["SearchLimit"] = search.ToString();
                systems["THUMBNAIL_DISPLAY_LIMIT_COUNT"] = thumbnail;
                // セキュリティレベルは画面で変更できない (送られた値は保存しない)
                return Response.Message(I_DONE, req.ProcName ?? "");
            }
        }
        return Response.Fail("E0210");
    }
}

/// <summary>M0003: attribute groups and the attribute-item master. Items are edited in a working copy
/// (IS_TEMP = "1", the user holding the attribute lock) that REFLECTION_SYSTEM publishes to the live
/// system: the live item master and the group items (zokusei_items) linked to it by KOMOKU_ID.</summary>
public static class Attributes
{
    internal static void Add(Dictionary<string, Handler> map)
    {
        map.Add("KakuninGroupInfoGet", KakuninGroupInfo);
        map.Add("AttributeGroupGet", AttributeGroup);
        map.Add("M0003_ZokuseiMaster", ZokuseiMaster);
    }

    /// <summary>The working copy of the item master (null until an edit starts from the live rows).</summary>
    static List<JsonObject> work;

    /// <summary>The item master that a request reads and writes: the working copy when IS_TEMP is "1".</summary>
    static List<JsonObject> Items(Request req, Store store)
    {
        var live = store.Table("master-komoku");
        if (req.Param("IS_TEMP") != "1") return live;
        return work ??= live.Select(r => (JsonObject)r.DeepClone()).ToList();
    }

    /// <summary>Params ZokuseiGroupId, FileType, GroupType: KakuninGroupInfo (DISP_FLG: show the approval
    /// flag, on when the workflow is on; ZOKUSEI_KOMOKU_ID: none).</summary>
    static Response KakuninGroupInfo(Request req, Store store)
    {
        var systems = store.Systems["systems"] as JsonObject;
        return Response.Ok(new JsonObject
        {
            ["KakuninGroupInfo"] = new JsonArray(new JsonObject
            {
                ["DISP_FLG"] = Store.Cell(systems, "WORKFLOW") == "1" ? "1" : "0",
                ["ZOKUSEI_KOMOKU_ID"] = "",
            }),
        });
    }

    /// <summary>Params ZokuseiGroupId, Status ("0" registered; no group is only temporary here), WithName.</summary>
    static Response AttributeGroup(Request req, Store store)
    {
        var rows = new JsonArray();
        if (req.Param("Status") == "0")
        {
            foreach (var g in Groups(store).Where(g => Store.Cell(g, "ZOKUSEI_GROUP_ID") == req.Param("ZokuseiGroupId")))
                rows.Add(new JsonObject
                {
                    ["GROUP_ID"] = Store.Cell(g, "ZOKUSEI_GROUP_ID"),
                    ["GROUP_NAME"] = Store.Cell(g, "ZOKUSEI_GROUP_NAME"),
                    ["SYS_KANRI_FLG"] = Store.Cell(g, "SYS_KANRI_FLG") == "1" ? "1" : "0",
                });
        }
        return Response.Ok(new JsonObject { ["AttributeGroup"] = rows });
    }

    static IEnumerable<JsonObject> Groups(Store store) =>
        store.Table("zokusei_groups").Where(g => Store.Cell(g, "DEL_FLG") != "1")
            .OrderBy(g => int.TryParse(Store.Cell(g, "SORT_NO"), out var n) ? n : int.MaxValue);

    /// <summary>Dispatches on Params ProcType (ProcId only says load / search / update).</summary>
    static Response ZokuseiMaster(Request req, Store store)
    {
        switch (req.Param("ProcType"))
        {
            case "LOAD_ZOKUSEI": return LoadGroups(req, store);
            case "REFLECTION_SYSTEM": return Reflect(req, store);
            case "LOAD_KOMOKU": return Response.Ok(KomokuLoad(req, store));
            case "SEARCH_KOMOKU": return KomokuDetail(req, store);
            case "SAVE_UPDATE_KOMOKU": return KomokuSave(req, store);
            case "SAVE_DELETE_KOMOKU": return KomokuDelete(req, store);
        }
        return Response.Fail("E0210");
    }

    /// <summary>LOAD_ZOKUSEI: GroupList, KaiteiNoList, ShoninFlgInfo and an empty per-language GroupName grid.</summary>
    static Response LoadGroups(Request req, Store store)
    {
        var groups = new JsonArray();
        foreach (var g in Groups(store))
        {
            var id = Store.Cell(g, "ZOKUSEI_GROUP_ID");
            groups.Add(new JsonObject
            {
                ["GROUP_ID"] = id,
                ["ZOKUSEI_GROUP_ID"] = id,
                ["GROUP_NAME"] = Store.Cell(g, "ZOKUSEI_GROUP_NAME"),
                ["KOKAI_FLAG"] = "1",
                ["GROUP_NO"] = Store.Cell(g, "SORT_NO"),
                ["COMMON_FLG"] = "0",
                ["SHONIN_FLG"] = Store.Cell(g, "SHONIN_FLG") == "1" ? "1" : "0",
            });
        }
        var names = new JsonArray();
        foreach (var l in store.Languages)
            names.Add(new JsonObject { ["LANGUAGE"] = Store.Cell(l, "KUBUN_VALUE"), ["KOMOKU_NAME"] = Store.Cell(l, "KUBUN_NAME"), ["ZOKUSEI_GROUP_NAME"] = "" });
        var systems = store.Systems["systems"] as JsonObject;
        return Response.Ok(new JsonObject
        {
            ["GroupList"] = groups,
            ["KaiteiNoList"] = new JsonArray(),
            ["ShoninFlgInfo"] = new JsonObject { ["DISP_FLG"] = Store.Cell(systems, "WORKFLOW") == "1" ? "1" : "0" },
            ["GroupName"] = names,
        });
    }

    /// <summary>REFLECTION_SYSTEM: the working copy becomes the live item master; the group items linked
    /// to an item take its name (JPN), input type, format and length, and those of a removed item go.</summary>
    static Response Reflect(Request req, Store store)
    {
        if (req.Param("IS_TEMP") != "1") return Response.Message("E0101", req.ProcName ?? "");
        if (work != null)
        {
            var live = store.Table("master-komoku");
            live.Clear();
            live.AddRange(work);
            work = null;
            var sets = store.Table("zokusei_items");
            sets.RemoveAll(s => Store.Cell(s, "KOMOKU_ID") != "" && !live.Any(k => Store.Cell(k, "ID") == Store.Cell(s, "KOMOKU_ID")));
            foreach (var s in sets.Where(s => Store.Cell(s, "KOMOKU_ID") != ""))
            {
                var k = live.First(k => Store.Cell(k, "ID") == Store.Cell(s, "KOMOKU_ID"));
                s["ZOKUSEI_KOMOKU_NAME"] = Store.Cell(k, "JPN");
                s["INPUT_TYPE"] = Store.Cell(k, "INPUT_TYPE");
                s["INPUT_FORM"] = Store.Cell(k, "FORM_NAME");
                if (int.TryParse(Store.Cell(k, "TEXT_LENGTH"), out var length)) s["LENGTH"] = length;
            }
        }
        store.Log.LogInformation("attributes reflected by {User}", req.UserId);
        return Response.Message(Masters.I_DONE, req.ProcName ?? "");
    }

    static string Name(JsonObject item, string lang)
    {
        var name = Store.Cell(item, lang);
        return name != "" ? name : Store.Cell(item, Store.DefaultLanguage);
    }

    static int SortKey(JsonObject row) => int.TryParse(Store.Cell(row, "SORT_KEY"), out var n) ? n : 0;

    /// <summary>Kubun rows of one kind (TYPE, NUMBER, DATE): KOMOKU_NAME, KUBUN_KEY, KOMOKU_SHUBETSU.</summary>
    static JsonArray Kubun(Store store, string kind, string lang)
    {
        var rows = new JsonArray();
        foreach (var k in store.Table("master-kubun").Where(k => Store.Cell(k, "KIND") == kind))
            rows.Add(new JsonObject { ["KOMOKU_NAME"] = Name(k, lang), ["KUBUN_KEY"] = Store.Cell(k, "KUBUN_KEY"), ["KOMOKU_SHUBETSU"] = Store.Cell(k, "KOMOKU_SHUBETSU") });
        return rows;
    }

    /// <summary>KomokuList: KOMOKU_NAME, ID, INPUT_TYPE_NAME, INPUT_FORM_NAME, MEMO, SORT_KEY, MAX_SORT_KEY.</summary>
    static JsonArray KomokuList(List<JsonObject> items, Store store, string lang)
    {
        var types = store.Table("master-kubun").Where(k => Store.Cell(k, "KIND") == "TYPE").ToList();
        var max = items.Count == 0 ? 0 : items.Max(SortKey);
        var list = new JsonArray();
        foreach (var i in items.OrderBy(SortKey))
            list.Add(new JsonObject
            {
                ["KOMOKU_NAME"] = Name(i, lang),
                ["ID"] = Store.Cell(i, "ID"),
                ["INPUT_TYPE_NAME"] = Name(types.FirstOrDefault(t => Store.Cell(t, "KUBUN_KEY") == Store.Cell(i, "INPUT_TYPE")), lang),
                ["INPUT_FORM_NAME"] = Store.Cell(i, "FORM_NAME"),
                ["MEMO"] = Store.Cell(i, "MEMO"),
                ["SORT_KEY"] = Store.Cell(i, "SORT_KEY"),
                ["MAX_SORT_KEY"] = max.ToString(),
            });
        return list;
    }

    /// <summary>The per-language names grid (LANGUAGE, LANGUAGE_NAME, KOMOKU_NAME) of an item, or empty names.</summary>
    static JsonArray NameGrid(Store store, JsonObject item)
    {
        var rows = new JsonArray();
        foreach (var l in store.Languages)
            rows.Add(new JsonObject
            {
                ["LANGUAGE"] = Store.Cell(l, "KUBUN_VALUE"),
                ["LANGUAGE_NAME"] = Store.Cell(l, "KUBUN_NAME"),
                ["KOMOKU_NAME"] = item == null ? "" : Store.Cell(item, Store.Cell(l, "KUBUN_VALUE")),
            });
        return rows;
    }

    /// <summary>LOAD_KOMOKU: KomokuList, TypeList, NumberList, DateList, ZokuseiKomokuName (empty names).</summary>
    static JsonObject KomokuLoad(Request req, Store store)
    {
        var lang = store.Lang(req.Language);
        return new JsonObject
        {
            ["KomokuList"] = KomokuList(Items(req, store), store, lang),
            ["TypeList"] = Kubun(store, "TYPE", lang),
            ["NumberList"] = Kubun(store, "NUMBER", lang),
            ["DateList"] = Kubun(store, "DATE", lang),
            ["ZokuseiKomokuName"] = NameGrid(store, null),
        };
    }

    static bool InUse(Store store, string id) => store.Table("zokusei_items").Any(s => Store.Cell(s, "KOMOKU_ID") == id);

    /// <summary>SEARCH_KOMOKU, Params ID: ZokuseiKomokuDetail (one row) and ZokuseiKomokuName.</summary>
    static Response KomokuDetail(Request req, Store store)
    {
        var item = Items(req, store).FirstOrDefault(i => Store.Cell(i, "ID") == req.Param("ID"));
        if (item == null) return Response.Message("E0057");
        var detail = new JsonObject { ["TBM_EXISTS"] = InUse(store, Store.Cell(item, "ID")) ? "1" : "0", ["TBD_REQUIRED"] = Store.Cell(item, "REQUIRED") == "1" ? "1" : "0" };
        foreach (var key in new[] { "INPUT_TYPE", "FORM_NAME", "NUMBER_INT", "NUMBER_DEC", "TEXT_LENGTH", "TEXT_ZENKAKU", "MEMO", "SORT_KEY" })
            detail[key] = Store.Cell(item, key);
        return Response.Ok(new JsonObject { ["ZokuseiKomokuDetail"] = new JsonArray(detail), ["ZokuseiKomokuName"] = NameGrid(store, item) });
    }

    /// <summary>SAVE_UPDATE_KOMOKU: ID ("" = new), INPUT_TYPE, FORM_NAME, TEXT_LENGTH, NUMBER_INT, NUMBER_DEC,
    /// MEMO, TEXT_ZENKAKU, SORT_KEY, ZOKUSEI_KOMOKU_NAME (LANGUAGE, KOMOKU_NAME). A name already used by
    /// another item in the same language: E0027; another input type for an item in use: E0031.</summary>
    static Response KomokuSave(Request req, Store store)
    {
        if (req.Param("IS_TEMP") != "1") return Response.Message("E0101", req.ProcName ?? "");
        var items = Items(req, store);
        var id = req.Param("ID") ?? "";
        var item = id == "" ? null : items.FirstOrDefault(i => Store.Cell(i, "ID") == id);
        if (id != "" && item == null) return Response.Message("E0057");
        var type = req.Param("INPUT_TYPE") ?? "";
        if (!store.Table("master-kubun").Any(k => Store.Cell(k, "KIND") == "TYPE" && Store.Cell(k, "KUBUN_KEY") == type))
            return Response.Message("E0272", "INPUT_TYPE");

        var names = new Dictionary<string, string>();
        foreach (var row in (req.Params["ZOKUSEI_KOMOKU_NAME"] as JsonArray ?? new JsonArray()).OfType<JsonObject>())
            names[Store.Cell(row, "LANGUAGE")] = Store.Cell(row, "KOMOKU_NAME").Trim();
        foreach (var l in store.Languages.Select(l => Store.Cell(l, "KUBUN_VALUE")))
        {
            if (!names.TryGetValue(l, out var name) || name == "") return Response.Message("E0001", "KOMOKU_NAME");
            if (items.Any(i => i != item && Store.Cell(i, l) == name)) return Response.Message("E0027", name);
        }
        if (item != null && Store.Cell(item, "INPUT_TYPE") != type && (InUse(store, id) || Store.Cell(item, "REQUIRED") == "1"))
            return Response.Message("E0031", "INPUT_TYPE", "change");

        if (item == null)
        {
            var next = items.Select(i => int.TryParse(Store.Cell(i, "ID").Replace("KM", ""), out var n) ? n : 0).DefaultIfEmpty(0).Max() + 1;
            item = new JsonObject { ["ID"] = "KM" + next.ToString("D4"), ["REQUIRED"] = "0" };
            items.Add(item);
        }
        foreach (var pair in names) item[pair.Key] = pair.Value;
        item["INPUT_TYPE"] = type;
        foreach (var key in new[] { "FORM_NAME", "TEXT_LENGTH", "NUMBER_INT", "NUMBER_DEC", "TEXT_ZENKAKU", "MEMO", "SORT_KEY" })
            item[key] = req.Param(key) ?? "";
        var res = Response.Message(Masters.I_DONE, req.ProcName ?? "");
        res.Data["KomokuList"] = KomokuList(items, store, store.Lang(req.Language));
        return res;
    }

    /// <summary>SAVE_DELETE_KOMOKU: ID, IS_CONFIRMED. An item in use asks first (Q0013), a required item
    /// cannot go (E0031).</summary>
    static Response KomokuDelete(Request req, Store store)
    {
        if (req.Param("IS_TEMP") != "1") return Response.Message("E0101", req.ProcName ?? "");
        var items = Items(req, store);
        var item = items.FirstOrDefault(i => Store.Cell(i, "ID") == req.Param("ID"));
        if (item == null) return Response.Message("E0057");
        if (Store.Cell(item, "REQUIRED") == "1") return Response.Message("E0031", "KOMOKU", "delete");
        if (InUse(store, Store.Cell(item, "ID")) && req.Param("IS_CONFIRMED") != "1")
            return Response.Message("Q0013", Name(item, store.Lang(req.Language)));
        items.Remove(item);
        var res = Response.Message(Masters.I_DONE, req.ProcName ?? "");
        res.Data["KomokuList"] = KomokuList(items, store, store.Lang(req.Language));
        return res;
    }
}
