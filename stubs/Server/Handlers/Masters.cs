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
            ["USER_KANJI_NM"] = Store.Cell(u, "USER_NM"),
            ["USER_ROOMA_NM"] = Store.Cell(u, "USER_ROOMA_NM"),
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
            case "SEARCH_GROUP_SELECT": return GroupSelect(req, store);
            case "SEARCH_KOMOKU_DETAIL": return SetDetail(req, store);
            case "SEARCH_GROUP_KAISO": return Response.Ok(new JsonObject { ["KaisoKomokuData"] = KaisoItems(req, store, req.Param("ZOKUSEI_ID") ?? "") });
            case "SEARCH_KAISO_PREVIEW": return KaisoPreview(req, store);
            case "INSERT_KAISO": return KaisoSave(req, store);
            case "INSERT_GROUP": return GroupSave(req, store, null);
            case "UPDATE_GROUP_NAME": return GroupSave(req, store, req.Param("ZOKUSEI_ID") ?? "");
            case "DELETE_GROUP": return GroupDelete(req, store);
            case "INSERT_SET": return SetInsert(req, store);
            case "UPDATE_SET": return SetUpdate(req, store);
            case "DELETE_SET": return SetDelete(req, store);
            case "INSERT_SELECT": return SelectInsert(req, store);
            case "UPDATE_SELECT": return SelectUpdate(req, store);
            case "DELETE_SELECT": return SelectDelete(req, store);
            case "UPDATE_SELECT_LIST": return SelectSort(req, store);
            case "UPDATE_GROUP": return GroupSort(req, store);
            case "UPDATE_SET_LIST": return SetSort(req, store);
            case "REFLECTION_SYSTEM": return Reflect(req, store);
            case "LOAD_KOMOKU": return Response.Ok(KomokuLoad(req, store));
            case "SEARCH_KOMOKU": return KomokuDetail(req, store);
            case "SAVE_UPDATE_KOMOKU": return KomokuSave(req, store);
            case "SAVE_DELETE_KOMOKU": return KomokuDelete(req, store);
        }
        return Response.Fail("E0210");
    }

    /// <summary>The working copy of the attribute groups, their items, select values and hierarchies
    /// (null until an edit starts from the live rows); REFLECTION_SYSTEM publishes it.</summary>
    static Dictionary<string, List<JsonObject>> draft;

    /// <summary>The tables of the working copy: groups, group items, select values, hierarchy levels.</summary>
    static readonly string[] DraftTables = { "zokusei_groups", "zokusei_items", "zokusei_select", "master-kaiso" };

    /// <summary>A table as the request reads and writes it: the working copy when IS_TEMP is "1".</summary>
    static List<JsonObject> T(Request req, Store store, string name)
    {
        if (req.Param("IS_TEMP") != "1") return store.Table(name);
        draft ??= DraftTables.ToDictionary(t => t, t => store.Table(t).Select(r => (JsonObject)r.DeepClone()).ToList());
        return draft[name];
    }

    static IEnumerable<JsonObject> GroupsOf(Request req, Store store) =>
        T(req, store, "zokusei_groups").Where(g => Store.Cell(g, "DEL_FLG") != "1")
            .OrderBy(g => int.TryParse(Store.Cell(g, "SORT_NO"), out var n) ? n : int.MaxValue);

    /// <summary>A group's name in a language (NAME_&lt;lang&gt;, else its one name).</summary>
    static string GroupName(JsonObject g, string lang)
    {
        var name = Store.Cell(g, "NAME_" + lang);
        return name != "" ? name : Store.Cell(g, "ZOKUSEI_GROUP_NAME");
    }

    /// <summary>GroupList: GROUP_ID, GROUP_NAME (request language), KOKAI_FLAG, GROUP_NO, COMMON_FLG, SHONIN_FLG.</summary>
    static JsonArray GroupList(Request req, Store store)
    {
        var lang = store.Lang(req.Language);
        var groups = new JsonArray();
        foreach (var g in GroupsOf(req, store))
        {
            var id = Store.Cell(g, "ZOKUSEI_GROUP_ID");
            groups.Add(new JsonObject
            {
                ["GROUP_ID"] = id,
                ["ZOKUSEI_GROUP_ID"] = id,
                ["GROUP_NAME"] = GroupName(g, lang),
                ["KOKAI_FLAG"] = "1",
                ["GROUP_NO"] = Store.Cell(g, "SORT_NO"),
                ["COMMON_FLG"] = "0",
                ["SHONIN_FLG"] = Store.Cell(g, "SHONIN_FLG") == "1" ? "1" : "0",
            });
        }
        return groups;
    }

    /// <summary>The per-language names grid (GROUP_NAME first: the form checks the grid's first column) of a group, or empty names.</summary>
    static JsonArray GroupNameGrid(Store store, JsonObject g)
    {
        var names = new JsonArray();
        foreach (var l in store.Languages)
            names.Add(new JsonObject
            {
                ["GROUP_NAME"] = g == null ? "" : GroupName(g, Store.Cell(l, "KUBUN_VALUE")),
                ["LANGUAGE"] = Store.Cell(l, "KUBUN_VALUE"),
                ["KOMOKU_NAME"] = Store.Cell(l, "KUBUN_NAME"),
            });
        return names;
    }

    /// <summary>LOAD_ZOKUSEI: GroupList, KaiteiNoList, ShoninFlgInfo and an empty per-language GroupName grid.</summary>
    static Response LoadGroups(Request req, Store store)
    {
        var systems = store.Systems["systems"] as JsonObject;
        return Response.Ok(new JsonObject
        {
            ["GroupList"] = GroupList(req, store),
            ["KaiteiNoList"] = new JsonArray(),
            ["ShoninFlgInfo"] = new JsonObject { ["DISP_FLG"] = Store.Cell(systems, "WORKFLOW") == "1" ? "1" : "0" },
            ["GroupName"] = GroupNameGrid(store, null),
        });
    }

    /// <summary>The items of a group in their order.</summary>
    static IEnumerable<JsonObject> ItemsOf(Request req, Store store, string groupId) =>
        T(req, store, "zokusei_items").Where(i => Store.Cell(i, "ZOKUSEI_GROUP_ID") == groupId)
            .OrderBy(i => int.TryParse(Store.Cell(i, "SORT_NO"), out var n) ? n : int.MaxValue);

    /// <summary>An item's display name: the item master's name in the language, else the group item's own name.</summary>
    static string ItemName(Request req, Store store, JsonObject item)
    {
        var k = Items(req, store).FirstOrDefault(x => Store.Cell(x, "ID") == Store.Cell(item, "KOMOKU_ID"));
        return k != null ? Name(k, store.Lang(req.Language)) : Store.Cell(item, "ZOKUSEI_KOMOKU_NAME");
    }

    /// <summary>SelectedData (the group's items; KEI = name, NAME = input type, KUBUN_CODE = item id,
    /// ORDER_CODE = position) and SelectableData (items of the item master not in the group).</summary>
    static void SetLists(Request req, Store store, string groupId, JsonObject data)
    {
        var selected = new JsonArray();
        var index = 0;
        var items = ItemsOf(req, store, groupId).ToList();
        foreach (var i in items)
            selected.Add(new JsonObject
            {
                ["GROUP_ID"] = groupId,
                ["ACCESS_FLG"] = Store.Cell(i, "INPUT_DISABLED_FLG") == "1" ? "1" : "0",
                ["MUST"] = Store.Cell(i, "MUST_INPUT_FLG") == "1" ? "1" : "0",
                ["SELECT_ONLY"] = Store.Cell(i, "SELECT_ONLY_FLG") == "1" ? "1" : "0",
                ["DEFAULT_VALUE"] = Store.Cell(i, "INIT"),
                ["ORDER_CODE"] = (index++).ToString(),
                ["SYSTEM_FIX_FLG"] = Store.Cell(i, "SYSTEM_FIX_FLG"),
                ["SAIBAN_DISP_FLAG"] = Store.Cell(i, "SAIBAN_DISP_FLG") == "1" ? "1" : "0",
                ["KEI"] = ItemName(req, store, i),
                ["NAME"] = Store.Cell(i, "INPUT_TYPE"),
                ["NG_FLAG"] = Store.Cell(i, "EDITABLE_WITHOUT_CHECKOUT_FLG") == "1" ? "1" : "0",
                ["KUBUN_CODE"] = Store.Cell(i, "KOMOKU_ID"),
                ["SAIBAN_KB"] = "",
                ["PDF_VIEW_FLG"] = "0",
                ["MAX_LENGTH"] = Store.Cell(i, "LENGTH"),
                ["SET_UPDATE_DATETIME"] = Store.Cell(i, "UPDATE_DATETIME"),
                ["KOMOKU_UPDATE_DATETIME"] = Store.Cell(Items(req, store).FirstOrDefault(k => Store.Cell(k, "ID") == Store.Cell(i, "KOMOKU_ID")), "UPDATE_DATETIME"),
            });
        var selectable = new JsonArray();
        var lang = store.Lang(req.Language);
        foreach (var k in Items(req, store).OrderBy(SortKey).Where(k => !items.Any(i => Store.Cell(i, "KOMOKU_ID") == Store.Cell(k, "ID"))))
            selectable.Add(new JsonObject
            {
                ["ORDER_CODE"] = Store.Cell(k, "ID"),
                ["KEI"] = Name(k, lang),
                ["USE_FLG"] = InUse(store, Store.Cell(k, "ID")) ? "1" : "0",
                ["SYSTEM_FIX_FLG"] = "0",
                ["NAME"] = Store.Cell(k, "INPUT_TYPE"),
            });
        data["SelectedData"] = selected;
        data["SelectableData"] = selectable;
        data["KaisoKomokuData"] = KaisoItems(req, store, groupId);
    }

    /// <summary>The items of a group a hierarchy level can use (KOMOKU_NAME, KOMOKU_ID).</summary>
    static JsonArray KaisoItems(Request req, Store store, string groupId)
    {
        var rows = new JsonArray();
        foreach (var i in ItemsOf(req, store, groupId))
            rows.Add(new JsonObject { ["KOMOKU_NAME"] = ItemName(req, store, i), ["KOMOKU_ID"] = Store.Cell(i, "KOMOKU_ID") });
        return rows;
    }

    static JsonObject FindGroup(Request req, Store store, string id) =>
        GroupsOf(req, store).FirstOrDefault(g => Store.Cell(g, "ZOKUSEI_GROUP_ID") == id);

    static JsonObject FindItem(Request req, Store store, string groupId, string komokuId) =>
        ItemsOf(req, store, groupId).FirstOrDefault(i => Store.Cell(i, "KOMOKU_ID") == komokuId);

    /// <summary>SEARCH_GROUP_SELECT, Params ZOKUSEI_ID: GroupName, SelectedData, SelectableData, and the
    /// group's stored hierarchy: KaisoGroupData (FOLDER_LEVEL, GROUP_ID, KOMOKU_ID) and per level the
    /// items of that level's group (KaisoKomokuData1..5).</summary>
    static Response GroupSelect(Request req, Store store)
    {
        var id = req.Param("ZOKUSEI_ID") ?? "";
        var g = FindGroup(req, store, id);
        if (g == null) return Response.Message("E0057");
        var data = new JsonObject { ["GroupName"] = GroupNameGrid(store, g) };
        SetLists(req, store, id, data);
        var levels = new JsonArray();
        foreach (var k in T(req, store, "master-kaiso").Where(k => Store.Cell(k, "OYA_ZOKUSEI_ID") == id))
        {
            levels.Add(new JsonObject { ["FOLDER_LEVEL"] = Store.Cell(k, "FOLDER_LEVEL"), ["GROUP_ID"] = Store.Cell(k, "GROUP_ID"), ["KOMOKU_ID"] = Store.Cell(k, "KOMOKU_ID") });
            data["KaisoKomokuData" + Store.Cell(k, "FOLDER_LEVEL")] = KaisoItems(req, store, Store.Cell(k, "GROUP_ID"));
        }
        data["KaisoGroupData"] = levels;
        return Response.Ok(data);
    }

    /// <summary>The select values of a group item in their order.</summary>
    static IEnumerable<JsonObject> SelectsOf(Request req, Store store, JsonObject item) =>
        T(req, store, "zokusei_select").Where(v => Store.Cell(v, "ZOKUSEI_GROUP_ID") == Store.Cell(item, "ZOKUSEI_GROUP_ID")
                && Store.Cell(v, "ZOKUSEI_KOMOKU_ID") == Store.Cell(item, "ZOKUSEI_KOMOKU_ID"))
            .OrderBy(v => int.TryParse(Store.Cell(v, "SORT_NO"), out var n) ? n : int.MaxValue);

    /// <summary>SEARCH_KOMOKU_DETAIL, Params ZOKUSEI_ID, KOMOKU_ID: KomokuType (one row) and KomokuSelect
    /// (SELECT_CODE, SELECT_NAME, ALTERNATE = order).</summary>
    static Response SetDetail(Request req, Store store)
    {
        var item = FindItem(req, store, req.Param("ZOKUSEI_ID") ?? "", req.Param("KOMOKU_ID") ?? "");
        if (item == null) return Response.Message("E0057");
        var values = new JsonArray();
        foreach (var v in SelectsOf(req, store, item))
            values.Add(new JsonObject { ["SELECT_CODE"] = Store.Cell(v, "ZOKUSEI_SELECT_ID"), ["SELECT_NAME"] = Store.Cell(v, "SELECT_VALUE"), ["ALTERNATE"] = Store.Cell(v, "SORT_NO") });
        return Response.Ok(new JsonObject
        {
            ["KomokuType"] = new JsonArray(new JsonObject
            {
                ["MUST"] = Store.Cell(item, "MUST_INPUT_FLG") == "1" ? "1" : "0",
                ["SAIBAN_DISP_FLAG"] = Store.Cell(item, "SAIBAN_DISP_FLG") == "1" ? "1" : "0",
                ["NAME"] = Store.Cell(item, "INPUT_TYPE"),
                ["ACCESS_FLG"] = Store.Cell(item, "INPUT_DISABLED_FLG") == "1" ? "1" : "0",
                ["DEFAULT_VALUE"] = Store.Cell(item, "INIT"),
                ["SELECT_ONLY"] = Store.Cell(item, "SELECT_ONLY_FLG") == "1" ? "1" : "0",
                ["ORDER_CODE"] = Store.Cell(item, "SORT_NO"),
                ["SYSTEM_FIX_FLG"] = Store.Cell(item, "SYSTEM_FIX_FLG"),
                ["NG_FLAG"] = Store.Cell(item, "EDITABLE_WITHOUT_CHECKOUT_FLG") == "1" ? "1" : "0",
            }),
            ["KomokuSelect"] = values,
        });
    }

    /// <summary>INSERT_GROUP (SORT_KEY, SHONIN_FLG, ZokuseiGroupNameList) or UPDATE_GROUP_NAME (ZOKUSEI_ID,
    /// ZokuseiGroupNameList, ZokuseiGroupList: ZOKUSEI_OPTION = approval flag). Every language needs a
    /// name, and a name another group already has in that language is refused (E0022, the name).</summary>
    static Response GroupSave(Request req, Store store, string id)
    {
        if (req.Param("IS_TEMP") != "1") return Response.Message("E0101", req.ProcName ?? "");
        var groups = T(req, store, "zokusei_groups");
        var g = id == null ? null : FindGroup(req, store, id);
        if (id != null && g == null) return Response.Message("E0057");
        var names = new Dictionary<string, string>();
        foreach (var row in (req.Params["ZokuseiGroupNameList"] as JsonArray ?? new JsonArray()).OfType<JsonObject>())
            names[Store.Cell(row, "LANGUAGE")] = Store.Cell(row, "GROUP_NAME").Trim();
        foreach (var l in store.Languages.Select(l => Store.Cell(l, "KUBUN_VALUE")))
        {
            if (!names.TryGetValue(l, out var name) || name == "") return Response.Message("E0001", "GROUP_NAME");
            if (GroupsOf(req, store).Any(x => x != g && GroupName(x, l) == name)) return Response.Message("E0022", name);
        }
        if (g == null)
        {
            var next = groups.Select(x => int.TryParse(Store.Cell(x, "ZOKUSEI_GROUP_ID").TrimStart('G'), out var n) ? n : 0).DefaultIfEmpty(0).Max() + 1;
            var sort = GroupsOf(req, store).Select(x => int.TryParse(Store.Cell(x, "SORT_NO"), out var n) ? n : 0).DefaultIfEmpty(0).Max() + 1;
            g = new JsonObject { ["ZOKUSEI_GROUP_ID"] = "G" + next.ToString("D4"), ["SORT_NO"] = sort.ToString(), ["DEL_FLG"] = "0", ["UPDATE_INDEX"] = "0" };
            g["SHONIN_FLG"] = req.Param("SHONIN_FLG") == "1" ? "1" : "0";
            groups.Add(g);
        }
        else if ((req.Params["ZokuseiGroupList"] as JsonArray)?.OfType<JsonObject>().FirstOrDefault() is JsonObject option)
        {
            g["SHONIN_FLG"] = Store.Cell(option, "ZOKUSEI_OPTION") == "1" ? "1" : "0";
        }
        foreach (var pair in names) g["NAME_" + pair.Key] = pair.Value;
        g["ZOKUSEI_GROUP_NAME"] = names.TryGetValue(Store.DefaultLanguage, out var main) ? main : names.Values.First();
        g["UPDATE_INDEX"] = (int.TryParse(Store.Cell(g, "UPDATE_INDEX"), out var u) ? u + 1 : 1).ToString();
        var res = Response.Message(Masters.I_DONE, req.ProcName ?? "");
        res.Data["GROUP_ID"] = Store.Cell(g, "ZOKUSEI_GROUP_ID");
        res.Data["GroupList"] = GroupList(req, store);
        return res;
    }

    /// <summary>INSERT_SET: ZOKUSEI_ID, KOMOKU_ID (an item of the item master), NOT_INPUT, REQUIRED, ONLYSELECT,
    /// INIT_VALUE, SAIBAN_DISP, EDITABLE_WITHOUT_CHECKOUT_FLG: the item joins the group at its end with
    /// the master's name, input type, format and length. An item the group has is refused (E0029).
    /// Answers SelectedData, SelectableData, KaisoKomokuData.</summary>
    static Response SetInsert(Request req, Store store)
    {
        if (req.Param("IS_TEMP") != "1") return Response.Message("E0101", req.ProcName ?? "");
        var groupId = req.Param("ZOKUSEI_ID") ?? "";
        var komokuId = req.Param("KOMOKU_ID") ?? "";
        var k = Items(req, store).FirstOrDefault(x => Store.Cell(x, "ID") == komokuId);
        if (FindGroup(req, store, groupId) == null || k == null) return Response.Message("E0057");
        var items = ItemsOf(req, store, groupId).ToList();
        if (items.Any(i => Store.Cell(i, "KOMOKU_ID") == komokuId)) return Response.Message("E0029", Name(k, store.Lang(req.Language)));
        var next = items.Select(i => int.TryParse(Store.Cell(i, "ZOKUSEI_KOMOKU_ID").TrimStart('K'), out var n) ? n : 0).DefaultIfEmpty(0).Max() + 1;
        T(req, store, "zokusei_items").Add(new JsonObject
        {
            ["ZOKUSEI_GROUP_ID"] = groupId,
            ["ZOKUSEI_KOMOKU_ID"] = "K" + next.ToString("D3"),
            ["ZOKUSEI_KOMOKU_NAME"] = Store.Cell(k, Store.DefaultLanguage),
            ["INPUT_TYPE"] = Store.Cell(k, "INPUT_TYPE"),
            ["INPUT_FORM"] = Store.Cell(k, "FORM_NAME"),
            ["LENGTH"] = int.TryParse(Store.Cell(k, "TEXT_LENGTH"), out var length) ? length : 0,
            ["MUST_INPUT_FLG"] = req.Param("REQUIRED") == "1" ? "1" : "0",
            ["SELECT_ONLY_FLG"] = req.Param("ONLYSELECT") == "1" ? "1" : "0",
            ["SYSTEM_FIX_FLG"] = "0",
            ["SAIBAN_DISP_FLG"] = req.Param("SAIBAN_DISP") == "1" ? "1" : "0",
            ["INPUT_DISABLED_FLG"] = req.Param("NOT_INPUT") == "1" ? "1" : "0",
            ["EDITABLE_WITHOUT_CHECKOUT_FLG"] = req.Param("EDITABLE_WITHOUT_CHECKOUT_FLG") == "1" ? "1" : "0",
            ["COMMON_FLG"] = "0",
            ["INIT"] = req.Param("INIT_VALUE") ?? "",
            ["SORT_NO"] = (items.Count + 1).ToString(),
            ["KOMOKU_ID"] = komokuId,
        });
        var res = Response.Message(Masters.I_DONE, req.ProcName ?? "");
        SetLists(req, store, groupId, res.Data);
        return res;
    }

    /// <summary>DELETE_GROUP: GROUP_ID. The group goes with its items, select values and the hierarchies
    /// that use it; a group records are filed under stays (E0031).</summary>
    static Response GroupDelete(Request req, Store store)
    {
        if (req.Param("IS_TEMP") != "1") return Response.Message("E0101", req.ProcName ?? "");
        var id = req.Param("GROUP_ID") ?? "";
        if (FindGroup(req, store, id) == null) return Response.Message("E0057");
        if (store.Table("records").Any(r => Store.Cell(r, "ZOKUSEI_GROUP_ID") == id)) return Response.Message("E0031", "GROUP", "delete");
        T(req, store, "zokusei_groups").RemoveAll(g => Store.Cell(g, "ZOKUSEI_GROUP_ID") == id);
        T(req, store, "zokusei_items").RemoveAll(i => Store.Cell(i, "ZOKUSEI_GROUP_ID") == id);
        T(req, store, "zokusei_select").RemoveAll(v => Store.Cell(v, "ZOKUSEI_GROUP_ID") == id);
        T(req, store, "master-kaiso").RemoveAll(k => Store.Cell(k, "OYA_ZOKUSEI_ID") == id || Store.Cell(k, "GROUP_ID") == id);
        return Response.Message(Masters.I_DONE, req.ProcName ?? "");
    }

    /// <summary>UPDATE_SET: the group item's flags (NOT_INPUT, REQUIRED, ONLYSELECT, INIT_VALUE, SAIBAN_DISP,
    /// EDITABLE_WITHOUT_CHECKOUT_FLG). A numbering item stays required (E0031); a select-only item's
    /// initial value must be one of its values (E0029). Answers KaisoKomokuData.</summary>
    static Response SetUpdate(Request req, Store store)
    {
        if (req.Param("IS_TEMP") != "1") return Response.Message("E0101", req.ProcName ?? "");
        var groupId = req.Param("ZOKUSEI_ID") ?? "";
        var item = FindItem(req, store, groupId, req.Param("KOMOKU_ID") ?? "");
        if (item == null) return Response.Message("E0057");
        if (Store.Cell(item, "SYSTEM_FIX_FLG") == "1") return Response.Message("E0031", "KOMOKU", "change");
        if (Store.Cell(item, "INPUT_TYPE") == "7" && req.Param("REQUIRED") != "1") return Response.Message("E0031", "REQUIRED", "change");
        var init = req.Param("INIT_VALUE") ?? "";
        if (req.Param("ONLYSELECT") == "1" && init != "" && !SelectsOf(req, store, item).Any(v => Store.Cell(v, "SELECT_VALUE") == init))
            return Response.Message("E0029", init);
        item["INPUT_DISABLED_FLG"] = req.Param("NOT_INPUT") == "1" ? "1" : "0";
        item["MUST_INPUT_FLG"] = req.Param("REQUIRED") == "1" ? "1" : "0";
        item["SELECT_ONLY_FLG"] = req.Param("ONLYSELECT") == "1" ? "1" : "0";
        item["INIT"] = init;
        item["SAIBAN_DISP_FLG"] = req.Param("SAIBAN_DISP") == "1" ? "1" : "0";
        item["EDITABLE_WITHOUT_CHECKOUT_FLG"] = req.Param("EDITABLE_WITHOUT_CHECKOUT_FLG") == "1" ? "1" : "0";
        var res = Response.Message(Masters.I_DONE, req.ProcName ?? "");
        res.Data["KaisoKomokuData"] = KaisoItems(req, store, groupId);
        return res;
    }

    /// <summary>DELETE_SET: takes the item out of the group with its select values and the hierarchy
    /// levels that use it; a system item or a numbering item stays (E0031).</summary>
    static Response SetDelete(Request req, Store store)
    {
        if (req.Param("IS_TEMP") != "1") return Response.Message("E0101", req.ProcName ?? "");
        var groupId = req.Param("ZOKUSEI_ID") ?? "";
        var item = FindItem(req, store, groupId, req.Param("KOMOKU_ID") ?? "");
        if (item == null) return Response.Message("E0057");
        if (Store.Cell(item, "SYSTEM_FIX_FLG") is "1" or "2" || Store.Cell(item, "INPUT_TYPE") == "7")
            return Response.Message("E0031", "KOMOKU", "delete");
        var values = SelectsOf(req, store, item).ToList();
        T(req, store, "zokusei_select").RemoveAll(values.Contains);
        T(req, store, "master-kaiso").RemoveAll(k => Store.Cell(k, "GROUP_ID") == groupId && Store.Cell(k, "KOMOKU_ID") == Store.Cell(item, "KOMOKU_ID"));
        T(req, store, "zokusei_items").Remove(item);
        var n = 1;
        foreach (var i in ItemsOf(req, store, groupId)) i["SORT_NO"] = (n++).ToString();
        var res = Response.Message(Masters.I_DONE, req.ProcName ?? "");
        SetLists(req, store, groupId, res.Data);
        return res;
    }

    /// <summary>INSERT_SELECT: ZOKUSEI_ID, KOMOKU_ID, SELECT_VALUE, SORT_KEY. Only a select item takes
    /// values (E0031); an empty value (E0001) or one the item already has (E0027) is refused.
    /// Answers KOMOKU_ID = the new value's id.</summary>
    static Response SelectInsert(Request req, Store store)
    {
        if (req.Param("IS_TEMP") != "1") return Response.Message("E0101", req.ProcName ?? "");
        var item = FindItem(req, store, req.Param("ZOKUSEI_ID") ?? "", req.Param("KOMOKU_ID") ?? "");
        if (item == null) return Response.Message("E0057");
        if (Store.Cell(item, "INPUT_TYPE") != "6") return Response.Message("E0031", "SELECT_VALUE", "add");
        var value = (req.Param("SELECT_VALUE") ?? "").Trim();
        if (value == "") return Response.Message("E0001", "SELECT_VALUE");
        var values = SelectsOf(req, store, item).ToList();
        if (values.Any(v => Store.Cell(v, "SELECT_VALUE") == value)) return Response.Message("E0027", value);
        var next = T(req, store, "zokusei_select").Where(v => Store.Cell(v, "ZOKUSEI_GROUP_ID") == Store.Cell(item, "ZOKUSEI_GROUP_ID"))
            .Select(v => int.TryParse(Store.Cell(v, "ZOKUSEI_SELECT_ID"), out var x) ? x : 0).DefaultIfEmpty(0).Max() + 1;
        T(req, store, "zokusei_select").Add(new JsonObject
        {
            ["ZOKUSEI_GROUP_ID"] = Store.Cell(item, "ZOKUSEI_GROUP_ID"),
            ["ZOKUSEI_KOMOKU_ID"] = Store.Cell(item, "ZOKUSEI_KOMOKU_ID"),
            ["ZOKUSEI_SELECT_ID"] = next.ToString(),
            ["SELECT_VALUE"] = value,
            ["SORT_NO"] = (values.Count + 1).ToString(),
        });
        var res = Response.Message(Masters.I_DONE, req.ProcName ?? "");
        // the form puts it in the new row's value-id column (SELECT_CODE on load): the new value's id
        res.Data["KOMOKU_ID"] = next.ToString();
        return res;
    }

    /// <summary>The select value SELECT_ID of a group item (null: none).</summary>
    static JsonObject FindSelect(Request req, Store store, JsonObject item, string selectId) =>
        SelectsOf(req, store, item).FirstOrDefault(v => Store.Cell(v, "ZOKUSEI_SELECT_ID") == selectId);

    /// <summary>UPDATE_SELECT: ZOKUSEI_ID, KOMOKU_ID, SELECT_ID, SELECT_VALUE: the value is renamed (and the
    /// item's initial value with it). An empty name (E0001) or one another value of the item has (E0027) is refused.</summary>
    static Response SelectUpdate(Request req, Store store)
    {
        if (req.Param("IS_TEMP") != "1") return Response.Message("E0101", req.ProcName ?? "");
        var item = FindItem(req, store, req.Param("ZOKUSEI_ID") ?? "", req.Param("KOMOKU_ID") ?? "");
        var select = item == null ? null : FindSelect(req, store, item, req.Param("SELECT_ID") ?? "");
        if (select == null) return Response.Message("E0057");
        var value = (req.Param("SELECT_VALUE") ?? "").Trim();
        if (value == "") return Response.Message("E0001", "SELECT_VALUE");
        if (SelectsOf(req, store, item).Any(v => v != select && Store.Cell(v, "SELECT_VALUE") == value)) return Response.Message("E0027", value);
        if (Store.Cell(item, "INIT") == Store.Cell(select, "SELECT_VALUE")) item["INIT"] = value;
        select["SELECT_VALUE"] = value;
        return Response.Message(Masters.I_DONE, req.ProcName ?? "");
    }

    /// <summary>DELETE_SELECT: ZOKUSEI_ID, KOMOKU_ID, SELECT_ID, LastSelectValue. A value a record of the group
    /// holds in that item stays (E0031), and so does the last value of a select-only item (E0031); an
    /// initial value that goes is cleared, and the values after it move up.</summary>
    static Response SelectDelete(Request req, Store store)
    {
        if (req.Param("IS_TEMP") != "1") return Response.Message("E0101", req.ProcName ?? "");
        var groupId = req.Param("ZOKUSEI_ID") ?? "";
        var item = FindItem(req, store, groupId, req.Param("KOMOKU_ID") ?? "");
        var select = item == null ? null : FindSelect(req, store, item, req.Param("SELECT_ID") ?? "");
        if (select == null) return Response.Message("E0057");
        var value = Store.Cell(select, "SELECT_VALUE");
        var key = Store.Cell(item, "ZOKUSEI_KOMOKU_ID");
        if (store.Table("records").Any(r => Store.Cell(r, "ZOKUSEI_GROUP_ID") == groupId && Store.Cell(r, "DEL_FLG") != "1"
                && Store.Cell(r["ATTR"] as JsonObject, key) == value))
            return Response.Message("E0031", value, "delete");
        var values = SelectsOf(req, store, item).ToList();
        if (values.Count == 1 && Store.Cell(item, "SELECT_ONLY_FLG") == "1") return Response.Message("E0031", value, "delete");
        T(req, store, "zokusei_select").Remove(select);
        values.Remove(select);
        var n = 1;
        foreach (var v in values) v["SORT_NO"] = (n++).ToString();
        if (Store.Cell(item, "INIT") == value) item["INIT"] = "";
        return Response.Message(Masters.I_DONE, req.ProcName ?? "");
    }

    /// <summary>Moves rows of an ordered list: each (row, target index) takes the SORT_NO of the row now at
    /// that index (so a swap of two rows exchanges their SORT_NO); a target outside the list is refused (false).</summary>
    static bool Reorder(List<JsonObject> ordered, List<(JsonObject Row, int Index)> moves)
    {
        if (moves.Count == 0 || moves.Any(m => m.Row == null || m.Index < 0 || m.Index >= ordered.Count)) return false;
        var sorts = moves.Select(m => Store.Cell(ordered[m.Index], "SORT_NO")).ToList();
        for (var i = 0; i < moves.Count; i++) moves[i].Row["SORT_NO"] = sorts[i];
        return true;
    }

    /// <summary>UPDATE_SELECT_LIST: ZOKUSEI_ID, KOMOKU_ID, ZokuseiSelectList (SELECT_ID, SORT_KEY = the value's new
    /// place from 0): the values are moved (a place outside the list: E0001).</summary>
    static Response SelectSort(Request req, Store store)
    {
        if (req.Param("IS_TEMP") != "1") return Response.Message("E0101", req.ProcName ?? "");
        var item = FindItem(req, store, req.Param("ZOKUSEI_ID") ?? "", req.Param("KOMOKU_ID") ?? "");
        if (item == null) return Response.Message("E0057");
        var values = SelectsOf(req, store, item).ToList();
        var moves = (req.Params["ZokuseiSelectList"] as JsonArray ?? new JsonArray()).OfType<JsonObject>()
            .Select(r => (FindSelect(req, store, item, Store.Cell(r, "SELECT_ID")), int.TryParse(Store.Cell(r, "SORT_KEY"), out var i) ? i : -1)).ToList();
        if (!Reorder(values, moves)) return Response.Message("E0001", "SORT_KEY");
        return Response.Message(Masters.I_DONE, req.ProcName ?? "");
    }

    /// <summary>UPDATE_SET_LIST: ZokuseiSetList (GROUP_ID, KOMOKU_ID, SORT_KEY = the item's new place from 0):
    /// the group's items are moved (an item not in the group: E0057; a place outside the list: E0001).</summary>
    static Response SetSort(Request req, Store store)
    {
        if (req.Param("IS_TEMP") != "1") return Response.Message("E0101", req.ProcName ?? "");
        var rows = (req.Params["ZokuseiSetList"] as JsonArray ?? new JsonArray()).OfType<JsonObject>().ToList();
        var groupId = Store.Cell(rows.FirstOrDefault(), "GROUP_ID");
        var items = ItemsOf(req, store, groupId).ToList();
        var moves = rows.Select(r => (FindItem(req, store, groupId, Store.Cell(r, "KOMOKU_ID")), r)).ToList();
        if (moves.Any(m => m.Item1 == null)) return Response.Message("E0057");
        if (!Reorder(items, moves.Select(m => (m.Item1, int.TryParse(Store.Cell(m.r, "SORT_KEY"), out var i) ? i : -1)).ToList()))
            return Response.Message("E0001", "SORT_KEY");
        return Response.Message(Masters.I_DONE, req.ProcName ?? "");
    }

    /// <summary>UPDATE_GROUP: ZokuseiGroupList (GROUP_ID, ORDER = the group's new place from 1): the groups are
    /// moved (a place outside the list: E0001; the approval option the rows carry is the form's check box,
    /// not the group's, and is not stored).</summary>
    static Response GroupSort(Request req, Store store)
    {
        if (req.Param("IS_TEMP") != "1") return Response.Message("E0101", req.ProcName ?? "");
        var groups = GroupsOf(req, store).ToList();
        var moves = (req.Params["ZokuseiGroupList"] as JsonArray ?? new JsonArray()).OfType<JsonObject>()
            .Select(r => (FindGroup(req, store, Store.Cell(r, "GROUP_ID")), int.TryParse(Store.Cell(r, "ORDER"), out var i) ? i - 1 : -1)).ToList();
        if (moves.Any(m => m.Item1 == null)) return Response.Message("E0057");
        if (!Reorder(groups, moves)) return Response.Message("E0001", "ORDER");
        return Response.Message(Masters.I_DONE, req.ProcName ?? "");
    }

    /// <summary>INSERT_KAISO: OYA_ZOKUSEI_ID and per level GROUP1..5 / KOMOKU1..5 ("" = level not used):
    /// the group's hierarchy is replaced. Each used level needs an item of its group (E0057), the
    /// levels follow one another from level 1 (E0001), and an item is used once (E0027).</summary>
    static Response KaisoSave(Request req, Store store)
    {
        if (req.Param("IS_TEMP") != "1") return Response.Message("E0101", req.ProcName ?? "");
        var parent = req.Param("OYA_ZOKUSEI_ID") ?? "";
        if (FindGroup(req, store, parent) == null) return Response.Message("E0057");
        var levels = new List<JsonObject>();
        for (var level = 1; level <= 5; level++)
        {
            var group = req.Param("GROUP" + level) ?? "";
            var komoku = req.Param("KOMOKU" + level) ?? "";
            if (group == "") continue;
            if (levels.Count != level - 1) return Response.Message("E0001", "GROUP" + (levels.Count + 1));
            if (FindItem(req, store, group, komoku) == null) return Response.Message("E0057");
            if (levels.Any(l => Store.Cell(l, "GROUP_ID") == group && Store.Cell(l, "KOMOKU_ID") == komoku)) return Response.Message("E0027", komoku);
            levels.Add(new JsonObject { ["OYA_ZOKUSEI_ID"] = parent, ["FOLDER_LEVEL"] = level.ToString(), ["GROUP_ID"] = group, ["KOMOKU_ID"] = komoku });
        }
        var table = T(req, store, "master-kaiso");
        table.RemoveAll(k => Store.Cell(k, "OYA_ZOKUSEI_ID") == parent);
        table.AddRange(levels);
        return Response.Message(Masters.I_DONE, req.ProcName ?? "");
    }

    /// <summary>SEARCH_KAISO_PREVIEW, Params GROUP1..5 / KOMOKU1..5: per used level the select values of
    /// that group's item (KaisoKomokuData1..5: SELECT_VALUE, KOMOKU_ID, SELECT_ID).</summary>
    static Response KaisoPreview(Request req, Store store)
    {
        var data = new JsonObject();
        for (var level = 1; level <= 5; level++)
        {
            var rows = new JsonArray();
            var item = FindItem(req, store, req.Param("GROUP" + level) ?? "", req.Param("KOMOKU" + level) ?? "");
            if (item != null)
                foreach (var v in SelectsOf(req, store, item))
                    rows.Add(new JsonObject { ["SELECT_VALUE"] = Store.Cell(v, "SELECT_VALUE"), ["KOMOKU_ID"] = Store.Cell(item, "KOMOKU_ID"), ["SELECT_ID"] = Store.Cell(v, "ZOKUSEI_SELECT_ID") });
            data["KaisoKomokuData" + level] = rows;
        }
        return Response.Ok(data);
    }

    /// <summary>REFLECTION_SYSTEM: the working copies become live: the attribute groups, their items, select
    /// values and hierarchies, then the item master; the group items linked to an item take its name
    /// (JPN), input type, format and length, and those of a removed item go.</summary>
    static Response Reflect(Request req, Store store)
    {
        if (req.Param("IS_TEMP") != "1") return Response.Message("E0101", req.ProcName ?? "");
        if (draft != null)
        {
            foreach (var pair in draft)
            {
                var table = store.Table(pair.Key);
                table.Clear();
                table.AddRange(pair.Value);
            }
            draft = null;
        }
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
