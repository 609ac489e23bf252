/*
 * Drives the master-maintenance screens end to end and checks each result both on the form and on
 * the server. Every test body runs inside Ui.Run and logs in first. Most tests then open a real
 * form, set its controls, press its buttons or invoke its handlers by reflection, and pump the
 * message loop until the asynchronous requests land. The server side is read or written through
 * post, which sends the same web API calls the screens use and folds the message id and data into
 * one JObject. MessageWatch collects the message ids shown, so each test can compare them in
 * order, and FormWatch hooks child dialogs. Tests that write attribute data create uniquely
 * stamped groups and remove them in finally through removeGroups, and the settings test writes
 * back the values it read.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DrawingManagement.Tests.Support;
using DrawingManagement.Window;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Trans;
using FarPoint.Win.Spread;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DrawingManagement.Tests
{
    /// <summary>
    /// The masters behind the licence check: attributes and attribute items (M0003), users, groups and
    /// roles (M0004), system settings (M0005), against the server stand-in.
    /// </summary>
    public class MasterTests
    {
        /// <summary>The program's start-up steps and a login through the server (the licence stays refused).</summary>
        private static void login(string userId = "admin", string password = "admin")
        {
            // Start.Init must run before Authenticate, because the session that UserInfo holds is
            // used by every later post and form.
            Start.Init();
            Assert.True(UserInfo.GetInstance().Authenticate(userId, password, "JPN", "Program"));
            // Every test passes through here, so each one runs with CheckLicense false; the user
            // master save test depends on this to meet its licence refusal C0021.
            Assert.False(UserInfo.GetInstance().CheckLicense);
        }

        /// <summary>Pumps the UI until the condition holds (async handlers finish on the UI thread).</summary>
        private static void pump(Func<bool> until, int milliseconds = 5000)
        {
            // One DoEvents pass handles messages that are already queued before Ui.Pump takes
            // over. Callers pass () => false with a short time (300, 500 or 1000 ms) where no
            // visible change marks the end of a request; the condition never holds, so the pump
            // simply runs for that time.
            Application.DoEvents();
            Ui.Pump(until, milliseconds);
        }

        /// <summary>A call of a screen's own API as the logged-in user.</summary>
        private static JObject post(string webApi, string procId, params object[] keyValues)
        {
            // The request is disposed when the call returns; it carries the logged-in user from
            // UserInfo, so the server judges each call by whoever login signed in last.
            using (var req = new DmsWebRequest(UserInfo.GetInstance(), "Program"))
            {
                req.WebAPI = webApi;
                req.ProcId = procId;
                // keyValues alternates name and value, so ("ProcType", "LOAD_USER_MASTER") becomes
                // one SetParams call; an odd count throws on keyValues[i + 1], and a non-string
                // name throws on the cast.
                for (int i = 0; i < keyValues.Length; i += 2)
                {
                    req.SetParams((string)keyValues[i], keyValues[i + 1]);
                }
                // This asserts only that the request went through. A refusal still reports true
                // here: the tests read E0101 or E0031 from the MessageId of calls that passed this
                // assert.
                Assert.True(req.DoPostAsync(false, "").Result);
                // A missing message id becomes "", so callers can compare MessageId with expected
                // ids and never meet null.
                var answer = new JObject { ["MessageId"] = req.ResMessageId ?? "" };
                // Data is added only when the response has JSON, so a caller that indexes ["Data"]
                // on an answer without it gets null and fails at its next index.
                if (req.ResJson != null)
                {
                    answer["Data"] = req.ResJson;
                }
                return answer;
            }
        }

        /// <summary>The users as the user master loads them.</summary>
        private static JArray users()
        {
            // The user master's own load (PROC_ID_LOAD with LOAD_USER_MASTER), cast to JArray from
            // Data.SelectUserList; retired users are in it too, because the retirement test reads
            // their DEL_FLG from here.
            return (JArray)post(WebAPIDefine.USER, ProcDefine.PROC_ID_LOAD, "ProcType", "LOAD_USER_MASTER")["Data"]["SelectUserList"];
        }

        private static JObject user(string id)
        {
            // Single throws unless exactly one user has the id, so this also checks that the id
            // exists and is not repeated.
            return users().Cast<JObject>().Single(u => (string)u["USER_ID"] == id);
        }

        /// <summary>The attribute items (live, or the working copy).</summary>
        private static JArray komoku(bool temp)
        {
            // IS_TEMP "1" reads the working copy that edits go to and "0" the live tables; this
            // load uses proc id P00001 and returns KomokuList.
            return (JArray)post(CustomWebAPI.M0003_ZokuseiMaster, ProcDefine.P00001, "ProcType", "LOAD_KOMOKU", "IS_TEMP", temp ? "1" : "0")["Data"]["KomokuList"];
        }

        /// <summary>
        /// Finds the first row whose column text equals value, by a linear scan of the grid's
        /// DataTable, and returns -1 when none does. Callers use the table index directly as a
        /// sheet row, so they rely on the sheet showing the table in its own order.
        /// </summary>
        private static int rowOf(DmsSpread spread, string column, string value)
        {
            var table = (DataTable)spread.DataSource;
            for (int i = 0; i < table.Rows.Count; i++)
            {
                if (table.Rows[i][column].ToString() == value)
                {
                    return i;
                }
            }
            return -1;
        }

        // ---- M0003: attribute groups and attribute items ----

        /// <summary>Calls a handler of a form (the event a grid raises on a user's click).</summary>
        private static void call(object form, string handler, params object[] args)
        {
            // Instance with NonPublic and Public finds the private event handlers of a form; a
            // handler that is renamed or removed fails at Assert.NotNull instead of at Invoke. An
            // exception inside the handler reaches the test wrapped in a
            // TargetInvocationException.
            var method = form.GetType().GetMethod(handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);
            Assert.NotNull(method);
            method.Invoke(form, args);
        }

        private static string[] names(JArray items)
        {
            // A row without KOMOKU_NAME gives a null entry, which Contains and DoesNotContain then
            // simply do not match.
            return items.Select(i => (string)i["KOMOKU_NAME"]).ToArray();
        }

        /// <summary>
        /// For each name, SetActiveCell moves the cell and the selection handler is invoked
        /// directly so the form picks up the new row before Btn_KomokuDel is pressed. The messages
        /// come in order: Q0002 for each delete, then Q0013 for 図面名称, which stays, and I0001 for
        /// 重量, which goes.
        /// </summary>
        [Fact]
        public void AnAttributeItemInUseIsDeletedOnlyAfterConfirmation()
        {
            Ui.Run(() =>
            {
                login();
                using (var messages = new MessageWatch(DialogResult.OK))
                using (var form = new M0003_Komoku())
                {
                    // as the attribute master opens it for the holder of the attribute lock
                    form.isTempRead = true;
                    form.Show();
                    Application.DoEvents();
                    var list = form.Get<DmsSpread>("Spr_KomokuList");
                    foreach (var name in new[] { "図面名称", "重量" })
                    {
                        list.ActiveSheet.SetActiveCell(rowOf(list, "KOMOKU_NAME", name), 1);
                        call(form, "Spr_KomokuList_SelectionChanged", list, null);
                        form.Get<DmsButton>("Btn_KomokuDel").PerformClick();
                        Application.DoEvents();
                    }
                    // 図面名称 is used by a group: the question is declined; 重量 is used by none
                    Assert.Equal(new[] { "Q0002", "Q0013", "Q0002", "I0001" }, messages.Ids);
                }
                // The check reads the working copy (komoku(true)) because isTempRead puts the edit
                // there; the live list is left alone.
                var items = names(komoku(true));
                Assert.Contains("図面名称", items);
                Assert.DoesNotContain("重量", items);
            });
        }

        /// <summary>The attribute master as the program opens it (the holder of the attribute lock), its groups loaded.</summary>
        private static M0003_Zokusei openZokusei()
        {
            // The caller owns the returned form and disposes it with using. Waiting until
            // Lst_Group has items lets select find groups at once.
            var form = new M0003_Zokusei();
            form.Show();
            Application.DoEvents();
            pump(() => form.Get<ListView>("Lst_Group").Items.Count > 0);
            return form;
        }

        private static string[] texts(ListView list, int column)
        {
            // column indexes SubItems; the tests read item names from column 8 of Lst_Selected and
            // names from column 1 of every other list, and an index past the row's subitems
            // throws.
            return list.Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToArray();
        }

        /// <summary>Selects a row of a list by the text of a column (as a click on it does) and lets its requests finish.</summary>
        private static void select(ListView list, int column, string text)
        {
            // Single throws if no row, or more than one row, has the text, so the test fails at
            // once on a missing or doubled name.
            var item = list.Items.Cast<ListViewItem>().Single(i => i.SubItems[column].Text == text);
            // The selection is copied with ToList before it is cleared, since unselecting changes
            // SelectedItems while it is enumerated; afterwards exactly one row is selected.
            foreach (ListViewItem other in list.SelectedItems.Cast<ListViewItem>().ToList())
            {
                other.Selected = false;
            }
            item.Selected = true;
            // Changing the selection starts the form's requests with no visible mark of their end,
            // so the pump simply runs for 500 ms.
            pump(() => false, 500);
        }

        /// <summary>Types a group name per language into the group-name grid.</summary>
        private static void groupNames(M0003_Zokusei form, string jpn, string eng)
        {
            // Writes column 2 of each row of the group-name grid and reads the row's LANGUAGE from
            // the bound DataTable at the same index: the JPN row gets jpn and every other row gets
            // eng.
            var sheet = form.Get<DmsSpread>("Spr_GroupName").ActiveSheet;
            var table = (DataTable)form.Get<DmsSpread>("Spr_GroupName").DataSource;
            for (int i = 0; i < table.Rows.Count; i++)
            {
                sheet.Cells[i, 2].Value = table.Rows[i]["LANGUAGE"].ToString() == "JPN" ? jpn : eng;
            }
        }

        /// <summary>The attribute group names (the working copy, or live).</summary>
        private static string[] zokuseiGroups(bool temp)
        {
            // Returns the group names in the order the server lists them, which the order tests
            // compare directly.
            var list = (JArray)post(CustomWebAPI.M0003_ZokuseiMaster, ProcDefine.DEFINE_ID_PROC_LOAD, "ProcType", "LOAD_ZOKUSEI", "IS_TEMP", temp ? "1" : "0")["Data"]["GroupList"];
            return list.Select(g => (string)g["GROUP_NAME"]).ToArray();
        }

        /// <summary>A call of the attribute master as the holder of the attribute lock (the working copy).</summary>
        private static JObject zokusei(string procId, string procType, params object[] keyValues)
        {
            // ProcType and IS_TEMP "1" go in front of the caller's pairs, so every call made
            // through here edits or reads the working copy; for example zokusei(update,
            // "DELETE_GROUP", "GROUP_ID", id) sends three pairs.
            return post(CustomWebAPI.M0003_ZokuseiMaster, procId, new object[] { "ProcType", procType, "IS_TEMP", "1" }.Concat(keyValues).ToArray());
        }

        /// <summary>A new attribute group of the working copy for one test: 区分 (試作, 量産), 図面名称 and
        /// 仕上げ (塗装, めっき); level 1 of its hierarchy is 区分.</summary>
        private static string trialGroup(string name)
        {
            // The group is created with SORT_KEY 99 and a JPN and an ENG name (the ENG one is name
            // + " (en)"); the new id comes back as Data.GROUP_ID after I0001.
            string update = ProcDefine.DEFINE_ID_PROC_UPDATE;
            var groupNames = new JArray(new JObject { ["GROUP_NAME"] = name, ["LANGUAGE"] = "JPN" }, new JObject { ["GROUP_NAME"] = name + " (en)", ["LANGUAGE"] = "ENG" });
            var answer = zokusei(update, "INSERT_GROUP", "SORT_KEY", "99", "SHONIN_FLG", "0", "ZokuseiGroupNameList", groupNames);
            Assert.Equal("I0001", (string)answer["MessageId"]);
            string id = (string)answer["Data"]["GROUP_ID"];
            // The order KM0004, KM0002, KM0009 is the order the form lists them in, 区分, 図面名称, 仕上げ,
            // which the move tests start from.
            foreach (var komokuId in new[] { "KM0004", "KM0002", "KM0009" })
            {
                Assert.Equal("I0001", (string)zokusei(update, "INSERT_SET", "ZOKUSEI_ID", id, "KOMOKU_ID", komokuId)["MessageId"]);
            }
            // Each entry is item and value split at the colon: "KM0004:試作" sends KOMOKU_ID KM0004
            // and SELECT_VALUE 試作. These answers are not checked.
            foreach (var value in new[] { "KM0004:試作", "KM0004:量産", "KM0009:塗装", "KM0009:めっき" })
            {
                zokusei(update, "INSERT_SELECT", "ZOKUSEI_ID", id, "KOMOKU_ID", value.Split(':')[0], "SELECT_VALUE", value.Split(':')[1]);
            }
            // Level 1 of the hierarchy points at the group's own KM0004, which the hierarchy test
            // reads back from Cmb_Group1 and Cmb_Komoku1.
            zokusei(update, "INSERT_KAISO", "OYA_ZOKUSEI_ID", id, "GROUP1", id, "KOMOKU1", "KM0004");
            return id;
        }

        /// <summary>Removes the groups a test made and reflects: the live attributes are the seed's again (other areas read them).</summary>
        private static void removeGroups(params string[] groupNames)
        {
            // The group list is read from the working copy, and every group whose name matches is
            // deleted, including repeats; names that are not found are passed over, and the delete
            // answers are not checked.
            var list = (JArray)zokusei(ProcDefine.DEFINE_ID_PROC_LOAD, "LOAD_ZOKUSEI")["Data"]["GroupList"];
            foreach (var g in list.Where(g => groupNames.Contains((string)g["GROUP_NAME"])))
            {
                zokusei(ProcDefine.DEFINE_ID_PROC_UPDATE, "DELETE_GROUP", "GROUP_ID", (string)g["GROUP_ID"]);
            }
            // The reflection runs even when nothing was deleted, and it makes the live tables
            // match the working copy again.
            zokusei(ProcDefine.DEFINE_ID_PROC_UPDATE, "REFLECTION_SYSTEM");
        }

        /// <summary>A group item of the live system as the attribute master reads it.</summary>
        private static JObject setDetail(string groupId, string komokuId)
        {
            // Returns the whole Data of the live item detail, so callers read both KomokuSelect
            // (the select values) and KomokuType (its settings, such as MUST).
            return (JObject)post(CustomWebAPI.M0003_ZokuseiMaster, ProcDefine.DEFINE_ID_PROC_SEARCH, "ProcType", "SEARCH_KOMOKU_DETAIL", "IS_TEMP", "0",
                "ZOKUSEI_ID", groupId, "KOMOKU_ID", komokuId)["Data"];
        }

        [Fact]
        public void AttributeGroupsAreAddedRenamedAndReflectedToTheLiveSystem()
        {
            Ui.Run(() =>
            {
                login();
                // Six hex characters of a new Guid make the names of this run unique, so groups
                // left over from an earlier run cannot clash with them.
                string stamp = Guid.NewGuid().ToString("N").Substring(0, 6);
                string trial = "試験属性" + stamp;
                try
                {
                    // The trial group is made through the API before the form opens, so it is
                    // already in Lst_Group when select looks for it.
                    trialGroup(trial);
                    using (var messages = new MessageWatch(DialogResult.OK))
                    using (var form = openZokusei())
                    {
                        var groups = form.Get<ListView>("Lst_Group");
                        select(groups, 1, trial);
                        Assert.Equal(new[] { "区分", "図面名称", "仕上げ" }, texts(form.Get<ListView>("Lst_Selected"), 8));

                        // an empty name is refused by the form, a name another group has by the server; then two new groups
                        int count = groups.Items.Count;
                        groupNames(form, "", "Trial " + stamp);
                        form.Get<DmsButton>("Btn_GroupAdd").PerformClick();
                        // The empty JPN name is refused by the form with E0001 before any request
                        // is sent.
                        pump(() => messages.Ids.Count > 0);
                        Assert.Equal(new[] { "E0001" }, messages.Ids);
                        groupNames(form, trial, "Trial " + stamp);
                        form.Get<DmsButton>("Btn_GroupAdd").PerformClick();
                        // The final message list holds only E0001 and ReflectSystem, so the
                        // duplicate refusal leaves no message in messages.Ids; the test waits a
                        // fixed time instead and then counts the rows and the server's groups.
                        pump(() => false, 500);
                        Assert.Equal(count, groups.Items.Count);
                        Assert.Equal(1, zokuseiGroups(true).Count(g => g == trial));
                        foreach (var name in new[] { "部品表" + stamp, "検査票" + stamp })
                        {
                            groupNames(form, name, "Sheet " + name);
                            form.Get<DmsButton>("Btn_GroupAdd").PerformClick();
                            // Each add is awaited until the new name shows in the list, so the
                            // next groupNames writes into a grid that has settled.
                            pump(() => texts(groups, 1).Contains(name));
                        }
                        Assert.Contains("部品表" + stamp, texts(groups, 1));
                        Assert.Contains("検査票" + stamp, texts(groups, 1));

                        // renamed in the list and on the server
                        select(groups, 1, "検査票" + stamp);
                        groupNames(form, "検査記録" + stamp, "Inspection " + stamp);
                        form.Get<DmsButton>("Btn_GroupChange").PerformClick();
                        pump(() => texts(groups, 1).Contains("検査記録" + stamp));
                        Assert.Contains("検査記録" + stamp, zokuseiGroups(true));
                        // 部品表 is not yet live at this point: the adds and the rename stay in the
                        // working copy until the reflection.
                        Assert.DoesNotContain("部品表" + stamp, zokuseiGroups(false));

                        // reflected to the live system: the form closes
                        form.Get<DmsButton>("Btn_ReflectionSystem").PerformClick();
                        // Reflecting closes the form, so the wait for !form.Visible is the end of
                        // the reflection, and the form is disposed by the using after it.
                        pump(() => !form.Visible);
                        Assert.False(form.Visible);
                        Assert.Equal(new[] { "E0001", "ReflectSystem" }, messages.Ids);
                    }
                    // Live now has the added group and the new name 検査記録, and the old name 検査票 is
                    // gone, so the rename went through as a change and not as a second group.
                    var live = zokuseiGroups(false);
                    Assert.Contains("部品表" + stamp, live);
                    Assert.Contains("検査記録" + stamp, live);
                    Assert.DoesNotContain("検査票" + stamp, live);
                }
                finally
                {
                    // Only names that exist after the test are listed: 検査票 was renamed, so it no
                    // longer exists.
                    removeGroups(trial, "部品表" + stamp, "検査記録" + stamp);
                }
            });
        }

        /// <summary>The items of a live group as the attribute master lists them.</summary>
        private static string[] groupItems(string groupId)
        {
            // Lists the items of a live group by their KEI text from Data.SelectedData, with
            // COMMON_FLG "0", as the reflection tests compare them.
            var data = post(CustomWebAPI.M0003_ZokuseiMaster, ProcDefine.DEFINE_ID_PROC_SEARCH, "ProcType", "SEARCH_GROUP_SELECT", "IS_TEMP", "0",
                "ZOKUSEI_ID", groupId, "COMMON_FLG", "0")["Data"];
            return ((JArray)data["SelectedData"]).Select(i => (string)i["KEI"]).ToArray();
        }

        /// <summary>
        /// Logs in and opens the attribute master on a group of the test's own (removed again afterwards,
        /// with the live tables back to the seeds).
        /// </summary>
        private static void onTrialGroup(Action<M0003_Zokusei, MessageWatch, string, string> body)
        {
            // The order of steps: login, create the trial group, open the attribute master, select
            // the group, run the body, then dispose the form and the message watch. The group is
            // removed in finally, even when the body fails an assert.
            Ui.Run(() =>
            {
                login();
                string trial = "試験属性" + Guid.NewGuid().ToString("N").Substring(0, 6);
                string id = trialGroup(trial);
                try
                {
                    using (var messages = new MessageWatch(DialogResult.OK))
                    using (var form = openZokusei())
                    {
                        select(form.Get<ListView>("Lst_Group"), 1, trial);
                        body(form, messages, trial, id);
                    }
                }
                finally
                {
                    removeGroups(trial);
                }
            });
        }

        /// <summary>
        /// Two items move from Lst_Selectable (names in column 1) to Lst_Selected (names in column
        /// 8). Trying to move both back gives one E0031: 図面番号 stays in the group and 客先名 returns to
        /// the selectable list. The change is not live until Btn_ReflectionSystem, after which
        /// groupItems reads it from the live tables.
        /// </summary>
        [Fact]
        public void ItemsJoinAndLeaveAGroup()
        {
            onTrialGroup((form, messages, trial, id) =>
            {
                var selected = form.Get<ListView>("Lst_Selected");
                var selectable = form.Get<ListView>("Lst_Selectable");
                foreach (var name in new[] { "客先名", "図面番号" })
                {
                    select(selectable, 1, name);
                    form.Get<DmsButton>("Btn_MoveLeft").PerformClick();
                    pump(() => texts(selected, 8).Contains(name));
                    Assert.DoesNotContain(name, texts(selectable, 1));
                }

                // a numbering item stays in the group; 客先名 leaves it
                foreach (var name in new[] { "図面番号", "客先名" })
                {
                    select(selected, 8, name);
                    form.Get<DmsButton>("Btn_MoveRight").PerformClick();
                    pump(() => false, 300);
                }
                Assert.Equal(new[] { "E0031" }, messages.Ids);
                Assert.Contains("図面番号", texts(selected, 8));
                Assert.DoesNotContain("客先名", texts(selected, 8));
                Assert.Contains("客先名", texts(selectable, 1));
                // Before the reflection the trial group is not live at all, which shows that the
                // whole group, not only the item moves, waits in the working copy.
                Assert.DoesNotContain(trial, zokuseiGroups(false));

                form.Get<DmsButton>("Btn_ReflectionSystem").PerformClick();
                pump(() => !form.Visible);
                Assert.False(form.Visible);
                var live = groupItems(id);
                Assert.Contains("図面番号", live);
                Assert.DoesNotContain("客先名", live);
            });
        }

        /// <summary>
        /// 量産 is already a value of 区分, so the form refuses it with E0027, while the two stamped
        /// values are added. 図面名称 is KM0002, the item trialGroup added second, and after
        /// Btn_KomokuChange it gets I0001; its MUST reads "1" in the live detail.
        /// </summary>
        [Fact]
        public void SelectValuesAndItemSettingsOfAGroupAreKept()
        {
            onTrialGroup((form, messages, trial, id) =>
            {
                string value = "評価" + Guid.NewGuid().ToString("N").Substring(0, 6);
                var items = form.Get<ListView>("Lst_Selected");
                var values = form.Get<ListView>("Lst_SelectValue");
                select(items, 8, "区分");
                Assert.Contains("試作", texts(values, 1));
                Assert.Contains("量産", texts(values, 1));

                // a value the item already has is refused by the form; then two new values
                foreach (var name in new[] { "量産", value, value + "B" })
                {
                    form.Get<DmsTextBox>("Txt_SelectValueName").Text = name;
                    form.Get<DmsButton>("Btn_SelectValueNameAdd").PerformClick();
                    pump(() => false, 300);
                }
                Assert.Equal(new[] { "E0027" }, messages.Ids);
                Assert.Contains(value, texts(values, 1));
                Assert.Contains(value + "B", texts(values, 1));

                // the text item becomes required
                select(items, 8, "図面名称");
                form.Get<DmsCheckbox>("Chk_Required").Checked = true;
                form.Get<DmsButton>("Btn_KomokuChange").PerformClick();
                // The wait ends at the second message, I0001 from the item change, since E0027 is
                // already in the list.
                pump(() => messages.Ids.Count > 1);
                Assert.Equal(new[] { "E0027", "I0001" }, messages.Ids);
                form.Get<DmsButton>("Btn_ReflectionSystem").PerformClick();
                pump(() => !form.Visible);
                Assert.False(form.Visible);
                // reflected: the live system holds them
                var kubun = setDetail(id, "KM0004");
                var saved = ((JArray)kubun["KomokuSelect"]).Select(v => (string)v["SELECT_NAME"]).ToArray();
                Assert.Contains(value, saved);
                Assert.Contains(value + "B", saved);
                // 量産 appears exactly once among the live values, which shows that the refused
                // duplicate never reached the server.
                Assert.Equal(1, saved.Count(v => v == "量産"));
                Assert.Equal("1", (string)setDetail(id, "KM0002")["KomokuType"][0]["MUST"]);
            });
        }

        /// <summary>The select values of a group item in the working copy, in their order.</summary>
        private static string[] selectValues(string groupId, string komokuId)
        {
            // Reads the working copy through zokusei, so these values show what the form wrote
            // before any reflection.
            var values = (JArray)zokusei(ProcDefine.DEFINE_ID_PROC_SEARCH, "SEARCH_KOMOKU_DETAIL", "ZOKUSEI_ID", groupId, "KOMOKU_ID", komokuId)["Data"]["KomokuSelect"];
            return values.Select(v => (string)v["SELECT_NAME"]).ToArray();
        }

        /// <summary>
        /// Trace: renaming 試作 to 量産 is refused with E0027 because 量産 exists; then 試作 becomes 試作品
        /// and 量産 becomes 量産品. The list and the working copy both end as 試作品, 量産品, in their first
        /// order.
        /// </summary>
        [Fact]
        public void SelectValuesAreRenamed()
        {
            onTrialGroup((form, messages, trial, id) =>
            {
                var values = form.Get<ListView>("Lst_SelectValue");
                select(form.Get<ListView>("Lst_Selected"), 8, "区分");
                // a name another value has is refused by the form; then both values renamed
                foreach (var change in new[] { "試作:量産", "試作:試作品", "量産:量産品" })
                {
                    select(values, 1, change.Split(':')[0]);
                    // Selecting a value fills Txt_SelectValueName with its name, and the rename
                    // then reads the edited text from there.
                    Assert.Equal(change.Split(':')[0], form.Get<DmsTextBox>("Txt_SelectValueName").Text);
                    form.Get<DmsTextBox>("Txt_SelectValueName").Text = change.Split(':')[1];
                    form.Get<DmsButton>("Btn_SelectValueNameChange").PerformClick();
                    pump(() => false, 300);
                }
                Assert.Equal(new[] { "E0027" }, messages.Ids);
                Assert.Equal(new[] { "試作品", "量産品" }, texts(values, 1));
                Assert.Equal(new[] { "試作品", "量産品" }, selectValues(id, "KM0004"));
            });
        }

        /// <summary>
        /// 研磨 is added to 仕上げ (KM0009) and then removed with 塗装, so both a new and a seeded value
        /// are deleted; めっき alone remains. The values of 区分 (KM0004) in the same group are checked
        /// to show that the deletes touched only the selected item.
        /// </summary>
        [Fact]
        public void SelectValuesAreDeleted()
        {
            onTrialGroup((form, messages, trial, id) =>
            {
                var values = form.Get<ListView>("Lst_SelectValue");
                select(form.Get<ListView>("Lst_Selected"), 8, "仕上げ");
                form.Get<DmsTextBox>("Txt_SelectValueName").Text = "研磨";
                form.Get<DmsButton>("Btn_SelectValueNameAdd").PerformClick();
                pump(() => texts(values, 1).Contains("研磨"));
                foreach (var name in new[] { "塗装", "研磨" })
                {
                    select(values, 1, name);
                    form.Get<DmsButton>("Btn_SelectValueNameDel").PerformClick();
                    pump(() => !texts(values, 1).Contains(name));
                }
                Assert.Equal(new[] { "めっき" }, texts(values, 1));
                Assert.Equal(new[] { "めっき" }, selectValues(id, "KM0009"));
                // the other item keeps its values
                Assert.Equal(new[] { "試作", "量産" }, selectValues(id, "KM0004"));
            });
        }

        /// <summary>
        /// 廃止 is added last, giving 試作, 量産, 廃止. Trace: 試作 Up does nothing because it is first; 廃止
        /// Up gives 試作, 廃止, 量産; Up again gives 廃止, 試作, 量産; 試作 Down gives 廃止, 量産, 試作.
        /// </summary>
        [Fact]
        public void SelectValuesMoveUpAndDown()
        {
            onTrialGroup((form, messages, trial, id) =>
            {
                var values = form.Get<ListView>("Lst_SelectValue");
                select(form.Get<ListView>("Lst_Selected"), 8, "区分");
                form.Get<DmsTextBox>("Txt_SelectValueName").Text = "廃止";
                form.Get<DmsButton>("Btn_SelectValueNameAdd").PerformClick();
                pump(() => texts(values, 1).Contains("廃止"));
                // the first value cannot move up; 廃止 moves up twice, 試作 down once
                foreach (var move in new[] { "試作:Up", "廃止:Up", "廃止:Up", "試作:Down" })
                {
                    select(values, 1, move.Split(':')[0]);
                    var before = texts(values, 1);
                    // The button name is put together from the move: "Btn_SelectValue" + "Up" or +
                    // "Down".
                    form.Get<DmsButton>("Btn_SelectValue" + move.Split(':')[1]).PerformClick();
                    // When a move changes nothing, as for the first value moving up, the condition
                    // never holds and the pump ends at its 1000 ms limit.
                    pump(() => !texts(values, 1).SequenceEqual(before), 1000);
                }
                // No messages means a move that cannot be made is skipped silently.
                Assert.Empty(messages.Ids);
                Assert.Equal(new[] { "廃止", "量産", "試作" }, texts(values, 1));
                Assert.Equal(new[] { "廃止", "量産", "試作" }, selectValues(id, "KM0004"));
            });
        }

        /// <summary>
        /// Starting from 区分, 図面名称, 仕上げ as trialGroup added them. Trace: 区分 Up does nothing; 仕上げ Up
        /// gives 区分, 仕上げ, 図面名称; Up again gives 仕上げ, 区分, 図面名称; 区分 Down gives 仕上げ, 図面名称, 区分.
        /// </summary>
        [Fact]
        public void TheItemsOfAGroupMoveUpAndDown()
        {
            onTrialGroup((form, messages, trial, id) =>
            {
                var items = form.Get<ListView>("Lst_Selected");
                // the first item cannot move up; 仕上げ moves up twice, 区分 down once
                foreach (var move in new[] { "区分:Up", "仕上げ:Up", "仕上げ:Up", "区分:Down" })
                {
                    select(items, 8, move.Split(':')[0]);
                    var before = texts(items, 8);
                    form.Get<DmsButton>("Btn_Komoku" + move.Split(':')[1]).PerformClick();
                    pump(() => !texts(items, 8).SequenceEqual(before), 1000);
                }
                Assert.Empty(messages.Ids);
                Assert.Equal(new[] { "仕上げ", "図面名称", "区分" }, texts(items, 8));
                // The saved order is read back from the working copy by KEI, the same text the
                // list shows in column 8.
                var saved = (JArray)zokusei(ProcDefine.DEFINE_ID_PROC_SEARCH, "SEARCH_GROUP_SELECT", "ZOKUSEI_ID", id, "COMMON_FLG", "0")["Data"]["SelectedData"];
                Assert.Equal(new[] { "仕上げ", "図面名称", "区分" }, saved.Select(i => (string)i["KEI"]).ToArray());
            });
        }

        /// <summary>
        /// Both trial groups get SORT_KEY 99 and are made one after the other; the test then works
        /// only with their order relative to each other. Trace: the top group moving up changes
        /// nothing; second Up puts it before first, Down after it, and Up before it again, so
        /// second and first end in that order.
        /// </summary>
        [Fact]
        public void AttributeGroupsMoveUpAndDown()
        {
            Ui.Run(() =>
            {
                login();
                string stamp = Guid.NewGuid().ToString("N").Substring(0, 6);
                string first = "試験属性A" + stamp, second = "試験属性B" + stamp;
                // Both groups are created before try, so a failure in trialGroup leaves the
                // finally unreached.
                trialGroup(first);
                trialGroup(second);
                try
                {
                    using (var messages = new MessageWatch(DialogResult.OK))
                    using (var form = openZokusei())
                    {
                        var groups = form.Get<ListView>("Lst_Group");
                        Func<string[]> order = () => zokuseiGroups(true).Where(g => g == first || g == second).ToArray();
                        // The other groups are recorded without the two trial groups, to show that
                        // the moves left their relative order alone.
                        var seeds = zokuseiGroups(true).Except(new[] { first, second }).ToArray();
                        // the first group cannot move up; the second trial group moves up, then down and up again
                        foreach (var move in new[] { texts(groups, 1)[0] + ":Up", second + ":Up", second + ":Down", second + ":Up" })
                        {
                            select(groups, 1, move.Split(':')[0]);
                            var before = texts(groups, 1);
                            form.Get<DmsButton>("Btn_Group" + move.Split(':')[1]).PerformClick();
                            // For the top group the list does not change, so this pump runs its
                            // full 1000 ms.
                            pump(() => !texts(groups, 1).SequenceEqual(before), 1000);
                        }
                        Assert.Empty(messages.Ids);
                        Assert.Equal(new[] { second, first }, texts(groups, 1).Where(g => g == first || g == second).ToArray());
                        Assert.Equal(new[] { second, first }, order());
                        Assert.Equal(seeds, zokuseiGroups(true).Except(new[] { first, second }).ToArray());
                    }
                }
                finally
                {
                    removeGroups(first, second);
                }
            });
        }

        /// <summary>
        /// Level 2 first takes KM0004 of G0001, the same item as level 1, and the preview refuses
        /// it with E0027; then it takes the group's own KM0009. The preview tree then has the group
        /// at its root, its 区分 values below that, and the 仕上げ values under the first of those.
        /// </summary>
        [Fact]
        public void TheHierarchyOfAGroupIsPreviewedAndKept()
        {
            onTrialGroup((form, messages, trial, id) =>
            {
                var tabs = form.Get<DmsTabControl>("Tab_ZokuseiKaiso");
                tabs.SelectedTab = form.Get<TabPage>("TabPage_Kaiso");
                // DoEvents lets the hierarchy tab load its combos before their values are read.
                Application.DoEvents();
                // the stored hierarchy: level 1 is the group's 区分
                Assert.Equal(id, form.Get<DmsComboBox>("Cmb_Group1").SelectedValue);
                Assert.Equal("KM0004", form.Get<DmsComboBox>("Cmb_Komoku1").SelectedValue);

                // level 2: the same item (区分 of 社内図面) is refused; then the group's 仕上げ
                form.Get<DmsComboBox>("Cmb_Group2").SelectedValue = "G0001";
                // The item combo is filled after the group is chosen, so the pump waits before
                // Cmb_Komoku2 is set.
                pump(() => false, 300);
                form.Get<DmsComboBox>("Cmb_Komoku2").SelectedValue = "KM0004";
                form.Get<DmsButton>("Btn_Kaiso_Preview").PerformClick();
                pump(() => messages.Ids.Count > 0);
                Assert.Equal(new[] { "E0027" }, messages.Ids);
                form.Get<DmsComboBox>("Cmb_Group2").SelectedValue = id;
                pump(() => false, 300);
                form.Get<DmsComboBox>("Cmb_Komoku2").SelectedValue = "KM0009";
                form.Get<DmsButton>("Btn_Kaiso_Preview").PerformClick();
                var tree = form.Get<DmsTreeView>("Tree_KaisoPreview");
                pump(() => tree.Nodes.Count > 0);
                Assert.Equal(trial, tree.Nodes[0].Text);
                var level1 = tree.Nodes[0].Nodes.Cast<TreeNode>().ToList();
                Assert.Contains("試作", level1.Select(n => n.Text));
                Assert.Contains("量産", level1.Select(n => n.Text));
                Assert.Equal(new[] { "塗装", "めっき" }, level1[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());

                // kept, then reflected to the live system
                form.Get<DmsButton>("Btn_Kaiso_Regist").PerformClick();
                pump(() => false, 300);
                form.Get<DmsButton>("Btn_ReflectionSystem").PerformClick();
                pump(() => !form.Visible);
                Assert.False(form.Visible);
                Assert.Equal(new[] { "E0027", "ReflectSystem" }, messages.Ids);
                var levels = (JArray)post(CustomWebAPI.M0003_ZokuseiMaster, ProcDefine.DEFINE_ID_PROC_SEARCH, "ProcType", "SEARCH_GROUP_SELECT", "IS_TEMP", "0",
                    "ZOKUSEI_ID", id, "COMMON_FLG", "0")["Data"]["KaisoGroupData"];
                // Each live level is joined as level:group:item, so the expected "1:" + id +
                // ":KM0004" is level 1 on the trial group's 区分.
                Assert.Equal(new[] { "1:" + id + ":KM0004", "2:" + id + ":KM0009" },
                    levels.Select(l => (string)l["FOLDER_LEVEL"] + ":" + (string)l["GROUP_ID"] + ":" + (string)l["KOMOKU_ID"]).ToArray());
            });
        }

        /// <summary>
        /// Btn_SetKoumoku opens the item dialog, and the handler registered with dialogs.On drives
        /// it: 図面名称 is refused by the server with E0027, and the stamped name is added as type "1",
        /// length 40, with I0001. The new item is offered at once in Lst_Selectable but is in the
        /// live list only after the reflection.
        /// </summary>
        [Fact]
        public void AttributeItemsAreAddedFromTheAttributeMaster()
        {
            Ui.Run(() =>
            {
                login();
                string name = "材質" + Guid.NewGuid().ToString("N").Substring(0, 6);
                using (var messages = new MessageWatch(DialogResult.OK))
                using (var dialogs = new FormWatch())
                using (var form = openZokusei())
                {
                    select(form.Get<ListView>("Lst_Group"), 1, "社内図面");
                    dialogs.On<M0003_Komoku>(dialog =>
                    {
                        // DataSource is null until the dialog has loaded, and null compared with 0
                        // is false, so the wait goes on until rows arrive.
                        pump(() => ((DataTable)dialog.Get<DmsSpread>("Spr_KomokuList").DataSource)?.Rows.Count > 0);
                        // a name another item has is refused by the server; then a new text item
                        foreach (var jpn in new[] { "図面名称", name })
                        {
                            dialog.Get<DmsButton>("Btn_KomokuNew").PerformClick();
                            var table = (DataTable)dialog.Get<DmsSpread>("Spr_KomokuName").DataSource;
                            for (int i = 0; i < table.Rows.Count; i++)
                            {
                                // Each language row gets its name: JPN gets the test's name and
                                // any other language gets "Material " + name.
                                table.Rows[i]["KOMOKU_NAME"] = table.Rows[i]["LANGUAGE"].ToString() == "JPN" ? jpn : "Material " + name;
                            }
                            dialog.Get<DmsComboBox>("Cmb_Type").SelectedValue = "1";
                            dialog.Get<DmsTextBox>("Txt_Length").Text = "40";
                            dialog.Get<DmsButton>("Btn_KomokuAdd").PerformClick();
                            pump(() => false, 300);
                        }
                        // The handler closes the dialog itself, so control returns to the
                        // attribute master, which then lists the new item.
                        dialog.Close();
                    });
                    form.Get<DmsButton>("Btn_SetKoumoku").PerformClick();
                    pump(() => dialogs.Seen.Count > 0);
                    pump(() => texts(form.Get<ListView>("Lst_Selectable"), 1).Contains(name));
                    // Seen names each dialog that FormWatch met, so exactly one item dialog
                    // opened.
                    Assert.Equal(new[] { "M0003_Komoku" }, dialogs.Seen);
                    Assert.Equal(new[] { "E0027", "I0001" }, messages.Ids);
                    // the group offers the new item, and the change waits for the reflection
                    Assert.Contains(name, texts(form.Get<ListView>("Lst_Selectable"), 1));
                    Assert.DoesNotContain(name, names(komoku(false)));
                    form.Get<DmsButton>("Btn_ReflectionSystem").PerformClick();
                    pump(() => !form.Visible);
                    Assert.False(form.Visible);
                }
                Assert.Contains(name, names(komoku(false)));
            });
        }

        [Fact]
        public void AttributeEditsKeepTheirRules()
        {
            Ui.Run(() =>
            {
                login();
                string trial = "試験属性" + Guid.NewGuid().ToString("N").Substring(0, 6);
                string id = trialGroup(trial);
                try
                {
                    // without the attribute lock (the live system) nothing is written
                    var groupNames = new JArray(new JObject { ["GROUP_NAME"] = "x", ["LANGUAGE"] = "JPN" }, new JObject { ["GROUP_NAME"] = "x", ["LANGUAGE"] = "ENG" });
                    // post is used here and not zokusei, because zokusei always sends IS_TEMP "1";
                    // with IS_TEMP "0" the insert is refused with E0101.
                    Assert.Equal("E0101", (string)post(CustomWebAPI.M0003_ZokuseiMaster, ProcDefine.DEFINE_ID_PROC_UPDATE, "ProcType", "INSERT_GROUP", "IS_TEMP", "0",
                        "SORT_KEY", "9", "SHONIN_FLG", "0", "ZokuseiGroupNameList", groupNames)["MessageId"]);
                    // a numbering item stays in its group, only a select item takes select values,
                    // and a group records are filed under stays
                    string update = ProcDefine.DEFINE_ID_PROC_UPDATE;
                    // Each of the three E0031 answers is a rule the server keeps: KM0001 of G0001
                    // cannot leave the group, KM0002 (a text item) takes no select values, and
                    // G0001 cannot be deleted.
                    Assert.Equal("E0031", (string)zokusei(update, "DELETE_SET", "ZOKUSEI_ID", "G0001", "KOMOKU_ID", "KM0001")["MessageId"]);
                    Assert.Equal("E0031", (string)zokusei(update, "INSERT_SELECT", "ZOKUSEI_ID", id, "KOMOKU_ID", "KM0002", "SELECT_VALUE", "x")["MessageId"]);
                    Assert.Equal("E0031", (string)zokusei(update, "DELETE_GROUP", "GROUP_ID", "G0001")["MessageId"]);
                    // The reads after the refusals show that nothing changed: G0001 still lists
                    // 図面番号 and KM0002 of the trial group has no select values.
                    var search = (JArray)zokusei(ProcDefine.DEFINE_ID_PROC_SEARCH, "SEARCH_GROUP_SELECT", "ZOKUSEI_ID", "G0001", "COMMON_FLG", "0")["Data"]["SelectedData"];
                    Assert.Contains("図面番号", search.Select(i => (string)i["KEI"]));
                    var text = (JArray)zokusei(ProcDefine.DEFINE_ID_PROC_SEARCH, "SEARCH_KOMOKU_DETAIL", "ZOKUSEI_ID", id, "KOMOKU_ID", "KM0002")["Data"]["KomokuSelect"];
                    Assert.Empty(text);
                }
                finally
                {
                    removeGroups(trial);
                }
            });
        }

        [Fact]
        public void SelectValueAndOrderEditsKeepTheirRules()
        {
            Ui.Run(() =>
            {
                login();
                string trial = "試験属性" + Guid.NewGuid().ToString("N").Substring(0, 6);
                string id = trialGroup(trial);
                try
                {
                    string update = ProcDefine.DEFINE_ID_PROC_UPDATE;
                    // Looks up a value's SELECT_CODE by its name in the working copy; Single
                    // throws when the name is missing or repeated.
                    Func<string, string, string, string> selectId = (group, komoku, name) =>
                        (string)((JArray)zokusei(ProcDefine.DEFINE_ID_PROC_SEARCH, "SEARCH_KOMOKU_DETAIL", "ZOKUSEI_ID", group, "KOMOKU_ID", komoku)["Data"]["KomokuSelect"])
                            .Single(v => (string)v["SELECT_NAME"] == name)["SELECT_CODE"];
                    // a value a record holds stays
                    Assert.Equal("E0031", (string)zokusei(update, "DELETE_SELECT", "ZOKUSEI_ID", "G0001", "KOMOKU_ID", "KM0004", "SELECT_ID", selectId("G0001", "KM0004", "組立図"))["MessageId"]);
                    // a name another value has is refused by the server too
                    Assert.Equal("E0027", (string)zokusei(update, "UPDATE_SELECT", "ZOKUSEI_ID", id, "KOMOKU_ID", "KM0004", "SELECT_ID", selectId(id, "KM0004", "試作"), "SELECT_VALUE", "量産")["MessageId"]);
                    // the last value of a select-only item stays
                    Assert.Equal("I0001", (string)zokusei(update, "UPDATE_SET", "ZOKUSEI_ID", id, "KOMOKU_ID", "KM0009", "ONLYSELECT", "1", "INIT_VALUE", "")["MessageId"]);
                    // After KM0009 is made select-only, 塗装 is deleted with I0001, but deleting めっき
                    // with LastSelectValue "1" is refused with E0031, so one value is left.
                    Assert.Equal("I0001", (string)zokusei(update, "DELETE_SELECT", "ZOKUSEI_ID", id, "KOMOKU_ID", "KM0009", "SELECT_ID", selectId(id, "KM0009", "塗装"))["MessageId"]);
                    Assert.Equal("E0031", (string)zokusei(update, "DELETE_SELECT", "ZOKUSEI_ID", id, "KOMOKU_ID", "KM0009", "SELECT_ID", selectId(id, "KM0009", "めっき"), "LastSelectValue", "1")["MessageId"]);
                    Assert.Equal(new[] { "めっき" }, selectValues(id, "KM0009"));
                    // a group moved outside the list is refused
                    var order = new JArray(new JObject { ["GROUP_ID"] = id, ["COMMON_FLG"] = "0", ["ORDER"] = 0, ["ZOKUSEI_OPTION"] = "0" });
                    Assert.Equal("E0001", (string)zokusei(update, "UPDATE_GROUP", "ZokuseiGroupList", order)["MessageId"]);
                    Assert.Equal(trial, zokuseiGroups(true).Last());
                }
                finally
                {
                    removeGroups(trial);
                }
            });
        }

        // ---- M0004: users, groups and roles ----

        /// <summary>Selects the grid row of a user the way the user grid's handlers read it.</summary>
        private static void selectUser(M0004_User form, string userId)
        {
            // Clears the selection first and then selects the whole row (column -1 with count -1),
            // so the handlers see exactly one user. The assert carries the id, so a missing user
            // is named in the failure.
            var spread = form.Get<DmsSpread>("Spr_User");
            int row = rowOf(spread, "USER_ID", userId);
            Assert.True(row >= 0, userId);
            spread.ActiveSheet.ClearSelection();
            spread.ActiveSheet.AddSelection(row, -1, 1, -1);
        }

        /// <summary>The user master as the program opens it, its users loaded.</summary>
        private static M0004_User openUsers()
        {
            // The wait ends once Spr_User is bound to a DataTable, which rowOf and selectUser cast
            // DataSource to.
            var form = new M0004_User();
            form.Show();
            Application.DoEvents();
            pump(() => form.Get<DmsSpread>("Spr_User").DataSource is DataTable);
            return form;
        }

        /// <summary>The member grid's shown rows, as "id 氏名".</summary>
        private static string[] shownMembers(M0004_User form)
        {
            // Reads the DataGridView inside Spr_Member, which Single requires to be exactly one.
            // Only visible rows count, each as cell 0 and cell 1 joined by a space, for example
            // "admin 管理者".
            var grid = form.Get<DmsSpread>("Spr_Member").Controls.OfType<DataGridView>().Single();
            return grid.Rows.Cast<DataGridViewRow>().Where(r => r.Visible).Select(r => r.Cells[0].FormattedValue + " " + r.Cells[1].FormattedValue).ToArray();
        }

        /// <summary>
        /// The user master is opened the way the program does it, through G0002_Main's menu
        /// handler. The FormWatch handler selects 設計部 under the root of Tree_Group, copies the
        /// shown members into shown and closes the form; the assert runs after both using blocks.
        /// </summary>
        [Fact]
        public void TheMemberListShowsTheMembersNames()
        {
            Ui.Run(() =>
            {
                login();
                string[] shown = null;
                using (var main = new G0002_Main())
                using (new FormWatch().On<M0004_User>(form =>
                {
                    pump(() => form.Get<DmsSpread>("Spr_User").DataSource is DataTable);
                    var tree = form.Get<TreeView>("Tree_Group");
                    tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "設計部");
                    Application.DoEvents();
                    shown = shownMembers(form);
                    form.Close();
                }))
                {
                    main.Show();
                    Application.DoEvents();
                    // マスタメンテ > ユーザー
                    main.Call("menuUser_Click", null, EventArgs.Empty);
                }
                Assert.Equal(new[] { "admin 管理者", "user1 一般 太郎" }, shown);
            });
        }

        /// <summary>
        /// Groups: each name is added under the root and its label edit is invoked by hand; when
        /// the edit is refused the node's text stays "" and the node is removed, so the repeated 設計
        /// name gives one E0022. Users: every dialog first tries the existing id admin and then its
        /// own id. Saving then ends in C0021 from the licence check, and the form keeps every edit.
        /// </summary>
        [Fact]
        public void TheUserMasterSaveShowsTheLicenceRefusalAndKeepsItsEdits()
        {
            Ui.Run(() =>
            {
                login();
                string stamp = Guid.NewGuid().ToString("N").Substring(0, 6);
                using (var messages = new MessageWatch(DialogResult.OK))
                using (var dialogs = new FormWatch())
                using (var form = openUsers())
                {
                    var tree = form.Get<TreeView>("Tree_Group");
                    var grid = form.Get<DmsSpread>("Spr_User");
                    int before = ((DataTable)grid.DataSource).Rows.Count;

                    // two groups under the root; a name its sibling has is refused
                    foreach (var name in new[] { "設計" + stamp, "設計" + stamp, "製造" + stamp })
                    {
                        tree.SelectedNode = tree.Nodes[0];
                        form.Get<DmsButton>("Btn_AddGroup").PerformClick();
                        var node = tree.SelectedNode;
                        call(form, "Tree_Group_AfterLabelEdit", tree, new NodeLabelEditEventArgs(node, name));
                        if (node.Text == "")
                        {
                            node.Remove();
                        }
                    }
                    Assert.Equal(new[] { "E0022" }, messages.Ids);
                    var groups = tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToList();
                    Assert.Equal(1, groups.Count(g => g == "設計" + stamp));
                    Assert.Contains("製造" + stamp, groups);

                    // two new users through the user dialog; an id that exists is refused there
                    var ids = new System.Collections.Generic.Queue<string>(new[] { "ka" + stamp, "kb" + stamp });
                    dialogs.On<M0004_Dialog>(d =>
                    {
                        string id = ids.Dequeue();
                        d.Get<DmsTextBox>("Txt_UserId").Text = "admin";
                        d.Get<DmsTextBox>("Txt_UserName").Text = "利用者 " + id;
                        d.Get<DmsTextBox>("Txt_Password").Text = id;
                        d.Get<DmsComboBox>("Cmb_Roll").SelectedValue = "R0002";
                        d.Get<DmsButton>("Btn_Regist").PerformClick();
                        d.Get<DmsTextBox>("Txt_UserId").Text = id;
                        d.Get<DmsButton>("Btn_Regist").PerformClick();
                    });
                    foreach (var id in ids.ToArray())
                    {
                        form.Get<DmsButton>("Btn_AddUser").PerformClick();
                        // Each press opens one dialog and dequeues one id, and the wait ends when
                        // that user has a row in the grid.
                        pump(() => rowOf(grid, "USER_ID", id) >= 0);
                    }
                    Assert.Equal(before + 2, ((DataTable)grid.DataSource).Rows.Count);

                    // the first joins the new group
                    tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "製造" + stamp);
                    selectUser(form, "ka" + stamp);
                    form.Get<DmsButton>("Btn_AddMember").PerformClick();
                    Application.DoEvents();
                    Assert.Contains("ka" + stamp, ((DataTable)form.Get<DmsSpread>("Spr_Member").DataSource).Rows.Cast<DataRow>().Select(r => r["USER_ID"].ToString()));
                    Assert.Equal(new[] { "ka" + stamp + " 利用者 ka" + stamp }, shownMembers(form));
                    // and still after selecting another group and this one again
                    var group = tree.SelectedNode;
                    tree.SelectedNode = tree.Nodes[0];
                    tree.SelectedNode = group;
                    Application.DoEvents();
                    Assert.Equal(new[] { "ka" + stamp + " 利用者 ka" + stamp }, shownMembers(form));

                    // a new role in the role editor
                    dialogs.On<M0004_Roll>(d =>
                    {
                        Application.DoEvents();
                        var roles = d.Get<DmsSpread>("Spr_Roll");
                        d.Get<DmsButton>("Btn_AddRoll").PerformClick();
                        // The new role goes into column 1 of the row that Btn_AddRoll appended,
                        // the last row of the sheet.
                        roles.ActiveSheet.Cells[roles.ActiveSheet.RowCount - 1, 1].Value = "検図者" + stamp;
                        d.Get<DmsButton>("Btn_Regist").PerformClick();
                    });
                    form.Get<DmsButton>("Btn_RollConfig").PerformClick();
                    pump(() => dialogs.Seen.Contains("M0004_Roll"));
                    // Get<DataTable> reads the form's editingRollList, the roles it holds until
                    // the save.
                    Func<bool> hasRole = () => form.Get<DataTable>("editingRollList").Rows.Cast<DataRow>().Any(r => r["ROLL_NAME"].ToString() == "検図者" + stamp);
                    Assert.True(hasRole());

                    // the save passes the licence check of the user count first: refused, so the
                    // licence message shows and the form keeps its edits
                    int shown = messages.Ids.Count;
                    form.Get<DmsButton>("Btn_Regist").PerformClick();
                    pump(() => messages.Ids.Count > shown);
                    Assert.Equal("C0021", messages.Ids.Last());
                    Assert.True(form.Visible);
                    Assert.True(rowOf(grid, "USER_ID", "kb" + stamp) >= 0);
                    Assert.Contains("製造" + stamp, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                    Assert.True(hasRole());
                }
                // nothing was stored
                Assert.DoesNotContain(users().Cast<JObject>(), u => (string)u["USER_ID"] == "ka" + stamp);
            });
        }

        /// <summary>
        /// Users are retired one by one from Spr_User; admin, the logged-in user, is refused with
        /// E0031. Retired rows are no longer visible in the grid, their DEL_FLG is "1" on the
        /// server, and kretire1 can no longer log in (E0200).
        /// </summary>
        [Fact]
        public void RetiringUsersFromTheUserMaster()
        {
            Ui.Run(() =>
            {
                login();
                using (var messages = new MessageWatch())
                using (var form = new M0004_User())
                {
                    form.Show();
                    Application.DoEvents();
                    foreach (var id in new[] { "kretire1", "admin", "kretire2" })
                    {
                        selectUser(form, id);
                        form.Get<DmsButton>("Btn_DelUser").PerformClick();
                        pump(() => false, 300);
                    }
                    // the logged-in user cannot retire themselves
                    Assert.Equal(new[] { "E0031" }, messages.Ids);
                    // the grid no longer draws the retired users' rows
                    var grid = form.Get<DmsSpread>("Spr_User").Controls.OfType<DataGridView>().Single();
                    var drawn = grid.Rows.Cast<DataGridViewRow>().Where(r => r.Visible).Select(r => Convert.ToString(r.Cells[0].FormattedValue)).ToList();
                    Assert.Contains("admin", drawn);
                    Assert.DoesNotContain("kretire1", drawn);
                    Assert.DoesNotContain("kretire2", drawn);
                }
                Assert.Equal("1", (string)user("kretire1")["DEL_FLG"]);
                Assert.Equal("1", (string)user("kretire2")["DEL_FLG"]);
                // kretire2 also loses its NOW_GROUP_ID, which becomes "" after retirement.
                Assert.Equal("", (string)user("kretire2")["NOW_GROUP_ID"]);
                Assert.Equal("0", (string)user("admin")["DEL_FLG"]);
                // a retired user can no longer log in
                using (var messages = new MessageWatch())
                {
                    Assert.False(UserInfo.GetInstance().Authenticate("kretire1", "kretire1", "JPN", "Program"));
                    Assert.Equal(new[] { "E0200" }, messages.Ids);
                }
            });
        }

        /// <summary>
        /// LoginUserEdit makes the dialog edit the logged-in user: it shows kaccount and its name,
        /// and the name box is disabled. A mail address without @ is refused with E0067 and the
        /// dialog stays open; a valid address and a new password save it and close it. The role
        /// stays R0002.
        /// </summary>
        [Fact]
        public void AccountDialogSavesTheLoggedInUsersMailAndPassword()
        {
            Ui.Run(() =>
            {
                login("kaccount", "kaccount");
                using (var messages = new MessageWatch())
                using (var dialog = new M0004_Dialog())
                {
                    dialog.LoginUserEdit = true;
                    dialog.Show();
                    Application.DoEvents();
                    Assert.Equal("kaccount", dialog.Get<DmsTextBox>("Txt_UserId").Text);
                    Assert.Equal("設定 花子", dialog.Get<DmsTextBox>("Txt_UserName").Text);
                    Assert.False(dialog.Get<DmsTextBox>("Txt_UserName").Enabled);

                    // a malformed mail address is refused by the dialog
                    dialog.Get<DmsTextBox>("Txt_MailAddress").Text = "hanako-at-example";
                    dialog.Get<DmsButton>("Btn_Regist").PerformClick();
                    pump(() => messages.Ids.Count > 0);
                    Assert.Equal(new[] { "E0067" }, messages.Ids);
                    Assert.True(dialog.Visible);

                    dialog.Get<DmsTextBox>("Txt_MailAddress").Text = "hanako@example.com";
                    dialog.Get<DmsTextBox>("Txt_Password").Text = "hanako2";
                    dialog.Get<DmsButton>("Btn_Regist").PerformClick();
                    pump(() => !dialog.Visible);
                    Assert.False(dialog.Visible);
                }
                var saved = user("kaccount");
                Assert.Equal("hanako@example.com", (string)saved["EMAIL"]);
                Assert.Equal("R0002", (string)saved["ROLL_ID"]);
                using (var messages = new MessageWatch())
                {
                    // The new password now works and the old one is refused, so the password was
                    // saved along with the mail address.
                    Assert.True(UserInfo.GetInstance().Authenticate("kaccount", "hanako2", "JPN", "Program"));
                    Assert.False(UserInfo.GetInstance().Authenticate("kaccount", "kaccount", "JPN", "Program"));
                }
            });
        }

        /// <summary>
        /// user1 sends a SAVE_USER for admin with an encrypted password and admin permission; the
        /// server refuses it with E0101, and admin's USER_NM is unchanged.
        /// </summary>
        [Fact]
        public void OnlyAnAdministratorChangesAnotherUser()
        {
            Ui.Run(() =>
            {
                login("user1", "user1");
                var answer = post(WebAPIDefine.UserGroup, ProcDefine.PROC_S, "ProcType", "SAVE_USER", "USER_ID", "admin", "USER_NM", "x",
                    "PASSWORD", DrawingManagementCommon.Utility.StringUtility.Encryption("x"), "PERMISSION_ADM", "1", "EMAIL", "",
                    "ROLL_ID", "R0001", "SSO_RELATION", "0", "USER_NM_KANA", "", "DEL_FLG", "0");
                Assert.Equal("E0101", (string)answer["MessageId"]);
                Assert.Equal("管理者", (string)user("admin")["USER_NM"]);
            });
        }

        // ---- M0002: approval routes ----

        [Fact]
        public void RouteMasterSearchFiltersByRouteNameAndApprover()
        {
            // The form loads for 1000 ms before the search. shown reads column 0 of every sheet
            // row: the route name 管理者 finds only R0002, while the approver 太郎, with the name
            // cleared, finds R0001 and not R0002.
            Ui.Run(() =>
            {
                login();
                using (var form = new M0002_ShoninRouteMaster())
                {
                    form.Show();
                    pump(() => false, 1000);
                    SheetView sheet = form.Get<DmsSpread>("Spr_Result").ActiveSheet;
                    Func<string[]> shown = () => Enumerable.Range(0, sheet.RowCount).Select(r => Convert.ToString(sheet.Cells[r, 0].Value)).ToArray();

                    form.Get<DmsTextBox>("Txt_RouteName").Text = "管理者";
                    form.Get<DmsButton>("Btn_Search").PerformClick();
                    pump(() => sheet.RowCount > 0);
                    Assert.Equal(new[] { "R0002" }, shown());

                    form.Get<DmsTextBox>("Txt_RouteName").Text = "";
                    form.Get<DmsTextBox>("Txt_ShoninUser").Text = "太郎";
                    form.Get<DmsButton>("Btn_Search").PerformClick();
                    pump(() => shown().Contains("R0001"));
                    Assert.Contains("R0001", shown());
                    Assert.DoesNotContain("R0002", shown());
                }
            });
        }

        // ---- M0005: system settings ----

        [Fact]
        public void SystemSettingsLoadAndSave()
        {
            // The settings are read through PROC_INIT before the form opens, so the test can
            // compare them with the form and restore them in finally. A thumbnail limit of 301
            // above a search limit of 300 is refused with E0007; 250 saves and closes the form.
            Ui.Run(() =>
            {
                login();
                var before = (JObject)post(WebAPIDefine.M0005_SystemSetting, ProcDefine.PROC_INIT)["Data"]["SystemSettingData"];
                try
                {
                    using (var messages = new MessageWatch())
                    using (var form = new M0005_SystemSetting())
                    {
                        form.Show();
                        Application.DoEvents();
                        Assert.Equal((string)before["SearchLimit"], form.Get<DmsTextBox>("Txt_SearchLimit").Text);
                        Assert.Equal((string)before["ThumbnailLimit"], form.Get<DmsTextBox>("Txt_ThumbnailLimit").Text);
                        Assert.Equal((string)before["SecurityLv"], form.Get<DmsTextBox>("Txt_SecurityLevel").Text);

                        // a thumbnail limit above the search limit is refused by the form
                        form.Get<DmsTextBox>("Txt_SearchLimit").Text = "300";
                        form.Get<DmsTextBox>("Txt_ThumbnailLimit").Text = "301";
                        form.Get<DmsButton>("Btn_Save").PerformClick();
                        pump(() => messages.Ids.Count > 0);
                        Assert.Equal(new[] { "E0007" }, messages.Ids);
                        Assert.True(form.Visible);

                        form.Get<DmsTextBox>("Txt_ThumbnailLimit").Text = "250";
                        form.Get<DmsCheckbox>("Chk_RecordDelAdminOnly").Checked = true;
                        form.Get<DmsButton>("Btn_Save").PerformClick();
                        pump(() => !form.Visible);
                        Assert.False(form.Visible);
                    }
                    var after = (JObject)post(WebAPIDefine.M0005_SystemSetting, ProcDefine.PROC_INIT)["Data"]["SystemSettingData"];
                    Assert.Equal("300", (string)after["SearchLimit"]);
                    Assert.Equal("250", (string)after["ThumbnailLimit"]);
                    Assert.Equal("1", (string)after["RecordAdminDelFlg"]);
                    // SecurityLv was not touched in the form, so it must come back unchanged,
                    // which shows the save sent the untouched value as it was.
                    Assert.Equal((string)before["SecurityLv"], (string)after["SecurityLv"]);
                }
                finally
                {
                    // the seed values again, for the other tests
                    post(WebAPIDefine.M0005_SystemSetting, ProcDefine.PROC_UPDATE, "RecordAdminDelFlg", (string)before["RecordAdminDelFlg"],
                        "SecurityLv", (string)before["SecurityLv"], "SearchLimit", (string)before["SearchLimit"], "ThumbnailLimit", (string)before["ThumbnailLimit"]);
                }
            });
        }

        /// <summary>
        /// An empty thumbnail limit passes the form's check but is refused by the server, and the
        /// form stays open. Closing it then asks Q0008, which the watch answers with Yes, and the
        /// server keeps its earlier limit, so nothing needs restoring.
        /// </summary>
        [Fact]
        public void SystemSettingsTheServerRefusesAreKeptAsEditsOnClose()
        {
            Ui.Run(() =>
            {
                login();
                var before = (JObject)post(WebAPIDefine.M0005_SystemSetting, ProcDefine.PROC_INIT)["Data"]["SystemSettingData"];
                using (var messages = new MessageWatch(DialogResult.Yes))
                using (var form = new M0005_SystemSetting())
                {
                    form.Show();
                    Application.DoEvents();
                    // an empty thumbnail limit passes the form and is refused by the server
                    form.Get<DmsTextBox>("Txt_ThumbnailLimit").Text = "";
                    form.Get<DmsButton>("Btn_Save").PerformClick();
                    pump(() => false, 500);
                    Assert.True(form.Visible);
                    // closing still asks before the unsaved edit is dropped
                    form.Close();
                    Application.DoEvents();
                    Assert.Equal(new[] { "Q0008" }, messages.Ids);
                }
                var after = (JObject)post(WebAPIDefine.M0005_SystemSetting, ProcDefine.PROC_INIT)["Data"]["SystemSettingData"];
                Assert.Equal((string)before["ThumbnailLimit"], (string)after["ThumbnailLimit"]);
            });
        }

        /// <summary>
        /// user1 is not an administrator, so PROC_UPDATE is refused with E0101 and SearchLimit is
        /// not 10 afterwards.
        /// </summary>
        [Fact]
        public void SystemSettingsAreSavedByAdministratorsOnly()
        {
            Ui.Run(() =>
            {
                login("user1", "user1");
                var answer = post(WebAPIDefine.M0005_SystemSetting, ProcDefine.PROC_UPDATE, "RecordAdminDelFlg", "1", "SecurityLv", "1", "SearchLimit", "10", "ThumbnailLimit", "5");
                Assert.Equal("E0101", (string)answer["MessageId"]);
                Assert.NotEqual("10", (string)post(WebAPIDefine.M0005_SystemSetting, ProcDefine.PROC_INIT)["Data"]["SystemSettingData"]["SearchLimit"]);
            });
        }
    }
}
