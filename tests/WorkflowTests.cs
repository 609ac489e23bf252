/*
 * Drives the approval-workflow screens end to end on a dedicated UI thread after a login through
 * the server, checking both what each form shows and what the server holds afterwards. Each test
 * runs inside Ui.Run and logs in. It opens a form with a MessageWatch that records message ids and
 * answers every box, finds controls by name with Get, and pumps the message loop until an
 * asynchronous handler has produced its effect. The helpers post the screens' own API calls
 * directly, to set up routes or read rows back, so assertions can compare the UI's effects with
 * stored data. Server data is shared by all tests, so new routes carry a random name suffix and
 * every request that is applied is withdrawn, approved or sent back before the next one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DrawingManagement.Tests.Support;
using DrawingManagement.Window;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lock;
using DrawingManagementCommon.Trans;
using FarPoint.Win.Spread;
using Xunit;

namespace DrawingManagement.Tests
{
    /// <summary>
    /// The approval workflow behind the licence check: self-approval, the approval-status list, the
    /// batch progress monitor, the approval-route master and the application form, each opened as the
    /// program opens it after a login through the server.
    /// </summary>
    public class WorkflowTests
    {
        /// <summary>
        /// Each call repeats the whole start-up (fresh private folder, options, labels) and then
        /// authenticates, so it also switches the shared UserInfo session to the given user.
        /// </summary>
        private static void login(string user = "admin")
        {
            Start.Login(user);
        }

        /// <summary>Pumps the UI until the condition holds (async handlers finish in the loop).</summary>
        private static void pump(Func<bool> until, int seconds = 20)
        {
            // With a condition of () => false the loop never ends early, so such calls act as a
            // fixed wait of the given seconds while events and timers keep running.
            Ui.Pump(until, seconds * 1000);
        }

        private static List<string> column(SheetView sheet, int col)
        {
            // Convert.ToString turns an empty cell (null value) into "", so blank cells compare
            // equal to "" rather than failing on null.
            return Enumerable.Range(0, sheet.RowCount).Select(r => Convert.ToString(sheet.Cells[r, col].Value)).ToList();
        }

        /// <summary>A call of a screen's own API, to read back what the server holds.</summary>
        private static DmsWebRequest post(string webApi, string procId, params object[] keyValues)
        {
            // keyValues alternate parameter name and value, e.g. ("RecordIds", ids) becomes one
            // SetParams call; an odd count makes keyValues[i + 1] throw IndexOutOfRangeException.
            DmsWebRequest req = new DmsWebRequest(UserInfo.GetInstance(), "WorkflowTests");
            req.WebAPI = webApi;
            req.ProcId = procId;
            for (int i = 0; i < keyValues.Length; i += 2)
            {
                req.SetParams((string)keyValues[i], keyValues[i + 1]);
            }
            // This only asserts that the call went through; a refusal by the server still returns
            // true and carries its reason in ResMessageId (E0060 below), so callers check that id
            // themselves.
            Assert.True(req.DoPostAsync().Result);
            // The request is handed back so the caller can read ResMessageId, ResJson or
            // deserialize a named part of the answer.
            return req;
        }

        [Fact]
        public void SelfApprovalApprovesTheSelectedRecordsAndListsTheOnesItCannot()
        {
            Ui.Run(() =>
            {
                login();
                using (var messages = new MessageWatch())
                using (var dialog = new G0002_DialogSelfApproval(new[] { "DR0000001", "DR0000003", "DR9999999" }))
                {
                    // PreCheck runs before Show, as the caller of the dialog does; an empty
                    // PreMessageId means the check as a whole passed, while refusals of single
                    // records go to PreErrorList.
                    dialog.PreCheck();
                    Assert.True(string.IsNullOrEmpty(dialog.PreMessageId));
                    // the missing record is listed with its reason, the other two can be approved
                    Assert.Equal(new[] { "DR9999999" }, dialog.PreErrorList.Select(r => r.RECORD_ID));
                    dialog.Show();
                    Application.DoEvents();
                    // Only the two approvable records reach the selection list; the refused id
                    // shows up in the second list with a text beginning with the id and "(", after
                    // which its reason follows.
                    Assert.Equal(2, dialog.Get<ListView>("Lst_SelectedDocs").Items.Count);
                    Assert.Contains(dialog.Get<ListView>("Lst_WithLinkChild").Items.Cast<ListViewItem>(), i => i.Text.StartsWith("DR9999999("));

                    dialog.Get<DmsRadioButton>("Rad_SelectionOnly").Checked = true;
                    // The click starts asynchronous work, so the test pumps until the dialog has
                    // closed or hidden itself before looking for the result message.
                    dialog.Get<DmsButton>("Btn_Register").PerformClick();
                    pump(() => dialog.IsDisposed || !dialog.Visible);
                    Assert.Contains("I0001", messages.Ids);
                }

                // approved now: a second pre-check refuses both
                var check = post(WebAPIDefine.SelfApproval, ProcDefine.CHECK_BEFORE_UPDATE, "RecordIds", new[] { "DR0000001", "DR0000003" });
                // The post itself succeeds; the server's refusal shows only as the message id,
                // with both now-approved records returned in ErrorList.
                Assert.Equal("E0060", check.ResMessageId);
                Assert.Equal(2, check.DeserializeObject<List<DmsRecordFile>>("ErrorList").Count);
            });
        }

        [Fact]
        public void ApprovalStatusListLoadsAndSearchesByApproverAndStatus()
        {
            Ui.Run(() =>
            {
                login();
                using (var messages = new MessageWatch())
                using (var form = new G0006_Shonin())
                {
                    form.Show();
                    Application.DoEvents();
                    // Visible still being true after the first DoEvents shows the initial load did
                    // not close the form.
                    Assert.True(form.Visible);
                    SheetView sheet = form.Get<FpSpread>("Spr_Result").ActiveSheet;
                    // my requests in approval
                    Assert.All(column(sheet, 1), status => Assert.Equal("承認中", status));

                    // approved requests I approve, asked for up to the end of March
                    form.Get<RadioButton>("Rad_ShoninUserMe").Checked = true;
                    // Both status boxes are changed before the search, so only approved requests
                    // match.
                    form.Get<CheckBox>("Chk_Approving").Checked = false;
                    form.Get<CheckBox>("Chk_Approved").Checked = true;
                    form.Get<Control>("Date_ShoninIraiDtTo").Text = "2026/03/31";
                    form.Get<Button>("Btn_Search").PerformClick();
                    // The search answers asynchronously; the loop waits until at least one row
                    // arrives, up to the default 20 seconds.
                    pump(() => sheet.RowCount > 0);
                    Assert.Equal(new[] { "0000000001" }, column(sheet, 0));
                    Assert.Equal("承認済", Convert.ToString(sheet.Cells[0, 1].Value));
                    Assert.Equal("A社 外形図", Convert.ToString(sheet.Cells[0, 6].Value));

                    // no status ticked and no request id: refused before anything is sent
                    form.Get<CheckBox>("Chk_Approved").Checked = false;
                    form.Get<Control>("Date_ShoninIraiDtTo").Text = "";
                    form.Get<Button>("Btn_Search").PerformClick();
                    // Nothing is expected to change here, so a fixed one-second wait stands in for
                    // a condition; the row count staying at 1 shows no new search replaced the
                    // previous result.
                    pump(() => false, 1);
                    Assert.Equal(1, sheet.RowCount);

                    // a request id needs no status; it is padded to ten digits
                    form.Get<Control>("Txt_RequestId").Text = "1";
                    form.Get<Button>("Btn_Search").PerformClick();
                    pump(() => false, 1);
                    // The padding is written back into the text box itself, so "1" reads as
                    // "0000000001" after the click.
                    Assert.Equal("0000000001", form.Get<Control>("Txt_RequestId").Text);
                    Assert.Equal(new[] { "0000000001" }, column(sheet, 0));
                }
            });
        }

        /// <summary>Right-clicks the approval list and chooses its CSV item.</summary>
        private static void csvThroughMenu(G0006_Shonin form)
        {
            // The private CellClick handler is invoked by reflection with a right-button click on
            // row 0, column 0, which is how the list's context menu is prepared before its item
            // can be clicked.
            var grid = form.Get<FpSpread>("Spr_Result");
            typeof(G0006_Shonin).GetMethod("Spr_Result_CellClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { grid, new CellClickEventArgs(null, 0, 0, 10, 10, MouseButtons.Right, false, false, false) });
            Application.DoEvents();
            form.Get<ToolStripItem>("csvOutputMenuItem").PerformClick();
            // The menu is closed after its item runs, so the next call of this helper starts from
            // a closed menu.
            form.Get<ContextMenuStrip>("context").Close();
            Application.DoEvents();
        }

        [Fact]
        public void ApprovalStatusCsvIsSavedFromTheListsMenu()
        {
            Ui.Run(() =>
            {
                login();
                // A new folder per run means File.Exists can only become true once this run's
                // export has written the file.
                string dir = Path.Combine(Path.GetTempPath(), "wf-csv-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                string file = Path.Combine(dir, "承認状況.csv");
                using (var commands = new Commands())
                using (var messages = new MessageWatch())
                using (var form = new G0006_Shonin())
                using (var dialogs = new FormWatch().SaveAs(file))
                {
                    form.Show();
                    Application.DoEvents();
                    // user1's requests, by the applicant's name, asked for up to the end of March
                    form.Get<RadioButton>("Rad_Etc").Checked = true;
                    form.Get<Control>("Txt_ShoninIraiName").Text = "一般";
                    form.Get<Control>("Date_ShoninIraiDtTo").Text = "2026/03/31";
                    form.Get<CheckBox>("Chk_Approving").Checked = false;

                    // no status ticked: refused before the save dialog opens
                    csvThroughMenu(form);
                    // The refusal is the only message so far, and Saved being empty shows the save
                    // dialog never opened.
                    Assert.Equal(new[] { "E0002" }, messages.Ids);
                    Assert.Empty(dialogs.Saved);

                    form.Get<CheckBox>("Chk_Approved").Checked = true;
                    form.Get<CheckBox>("Chk_Remanded").Checked = true;
                    csvThroughMenu(form);
                    // Waits at most five seconds for the export to appear on disk.
                    pump(() => File.Exists(file), 5);
                    Assert.Equal(new[] { file }, dialogs.Saved);
                    // the written list is opened
                    Assert.Equal(new[] { file }, commands.Given("xdg-open"));
                    // No further message was added by the successful export.
                    Assert.Equal(new[] { "E0002" }, messages.Ids);
                }
                // The file is read after the using block has closed the form and stopped the
                // watchers.
                string[] lines = File.ReadAllLines(file);
                // One header line plus one row per matching request: the remanded one and the
                // approved one, in request-id order.
                Assert.Equal(3, lines.Length);
                Assert.StartsWith("\"依頼ID\",\"承認状況\"", lines[0]);
                Assert.StartsWith("\"0000000002\",\"差戻し\",\"一般 太郎\"", lines[1]);
                Assert.StartsWith("\"0000000003\",\"承認済\",\"一般 太郎\"", lines[2]);
            });
        }

        [Fact]
        public void ProgressMonitorShowsTheProgramsJobsAndFiltersByStatus()
        {
            Ui.Run(() =>
            {
                login();
                // The constructor fills the program filter, status list "0,1,9" and an empty date
                // range before Show, so the first load already applies them.
                using (var messages = new MessageWatch())
                using (var form = new G0008_Indicater { prmProgram = "SYS_001", prmStatus = "0,1,9", prmTonyuDtFrom = "", prmTonyuDtTo = "" })
                {
                    form.Show();
                    Application.DoEvents();
                    Assert.True(form.Visible);
                    SheetView sheet = form.Get<FpSpread>("Spr_Result").ActiveSheet;
                    // SYS_001 waiting and failed jobs
                    Assert.Equal(new[] { "3", "2" }, column(sheet, 0));

                    form.Get<CheckBox>("Chk_Complete").Checked = true;
                    form.Get<Button>("Btn_Search").PerformClick();
                    // Ticking the complete status adds the finished job 1 to the two already
                    // listed.
                    pump(() => sheet.RowCount == 3);
                    Assert.Equal(new[] { "3", "2", "1" }, column(sheet, 0));

                    // registered from 2026/03/05 on: the failed job only
                    form.Get<Control>("Dat_TonyuDateFrom").Text = "2026/03/05";
                    form.Get<Button>("Btn_Search").PerformClick();
                    pump(() => sheet.RowCount == 1);
                    Assert.Equal(new[] { "3" }, column(sheet, 0));
                }
            });
        }

        [Fact]
        public void RouteMasterSearchesAndAddsRoutes()
        {
            Ui.Run(() =>
            {
                login();
                using (var messages = new MessageWatch())
                using (var form = new M0002_ShoninRouteMaster())
                {
                    form.Show();
                    // the route-kind buttons check the user in the background
                    pump(() => false, 1);
                    Assert.True(form.Get<DmsButton>("Btn_Add").Enabled);
                    SheetView sheet = form.Get<FpSpread>("Spr_Result").ActiveSheet;
                    form.Get<Button>("Btn_Search").PerformClick();
                    // At least the two fixed routes R0001 and R0002 must be listed.
                    pump(() => sheet.RowCount >= 2);
                    Assert.Contains("R0001", column(sheet, 0));
                    Assert.Contains("R0002", column(sheet, 0));

                    // The six-character random suffix keeps the name unique across runs, since the
                    // server refuses a second route of the same name.
                    string name = "検図ルート" + Guid.NewGuid().ToString("N").Substring(0, 6);
                    // Combos are set by SelectedValue: level 1 has kind "1" with user1, level 2
                    // has kind "2" with admin.
                    form.Get<ComboBox>("Cmb_ShoninKbnLv1").SelectedValue = "1";
                    form.Get<ComboBox>("Cmb_ShoninUserLv1").SelectedValue = "user1";
                    form.Get<ComboBox>("Cmb_ShoninKbnLv2").SelectedValue = "2";
                    form.Get<ComboBox>("Cmb_ShoninUserLv2").SelectedValue = "admin";
                    // no route name yet: refused, nothing saved
                    form.Get<Button>("Btn_Add").PerformClick();
                    pump(() => messages.Ids.Contains("E0002"));
                    Assert.Equal(new[] { "E0002" }, messages.Ids);

                    form.Get<Control>("Txt_ShoninRouteName").Text = name;
                    form.Get<Button>("Btn_Add").PerformClick();
                    // saved, searched again, and the input cleared after the clear question
                    pump(() => messages.Ids.Contains("C30007"));
                    pump(() => false, 1);
                    // Order matters: the missing-name refusal, then the save notice, then the
                    // clear question, which the watch answers OK so the input is emptied.
                    Assert.Equal(new[] { "E0002", "I0001", "C30007" }, messages.Ids);
                    Assert.Equal("", form.Get<Control>("Txt_ShoninRouteName").Text);
                    Assert.Contains(name, column(sheet, 1));

                    var list = post(WebAPIDefine.M0002_SHONIN_ROUTE_MASTER, ProcDefine.PROC_02).DeserializeObject<DataTable>("ShoninRouteList");
                    // DataTable.Select with the quoted name; Single fails if the route is missing
                    // or duplicated.
                    DataRow added = list.Select("SHONIN_ROUTE_NAME = '" + name + "'").Single();
                    // Kind "0" is the route kind the form stores by default, as opposed to a
                    // shared route.
                    Assert.Equal("0", added["SHONIN_ROUTE_KBN"]);
                    Assert.Equal("user1", added["SHONIN_USER_LV1"]);
                    Assert.Equal("admin", added["SHONIN_USER_LV2"]);
                    Assert.Equal("2", added["SHONIN_KBN_LV2"]);
                    Assert.Equal("確認", added["SHONIN_KBN_NAME_LV2"]);
                }
            });
        }

        [Fact]
        public void RouteNamesAreUniqueAndRoutesChangeAndDeleteByTheirId()
        {
            Ui.Run(() =>
            {
                login();
                string name = "変更ルート" + Guid.NewGuid().ToString("N").Substring(0, 6);
                // An empty SHONIN_ROUTE_ID makes PROC_03 add a new route; the same call with an
                // existing id changes that route.
                var add = post(WebAPIDefine.M0002_SHONIN_ROUTE_MASTER, ProcDefine.PROC_03, "SHONIN_ROUTE_ID", "", "SHONIN_ROUTE_NAME", name,
                    "SHONIN_ROUTE_KBN", "0", "SHONIN_KBN_LV1", "1", "SHONIN_USER_LV1", "admin");
                Assert.Equal("I0001", add.ResMessageId);
                // A second add with the same name is refused with E0022 even though its approver
                // differs.
                Assert.Equal("E0022", post(WebAPIDefine.M0002_SHONIN_ROUTE_MASTER, ProcDefine.PROC_03, "SHONIN_ROUTE_ID", "", "SHONIN_ROUTE_NAME", name,
                    "SHONIN_ROUTE_KBN", "0", "SHONIN_KBN_LV1", "1", "SHONIN_USER_LV1", "user1").ResMessageId);
                string id = post(WebAPIDefine.M0002_SHONIN_ROUTE_MASTER, ProcDefine.PROC_02).DeserializeObject<DataTable>("ShoninRouteList")
                    .Select("SHONIN_ROUTE_NAME = '" + name + "'").Single()["SHONIN_ROUTE_ID"].ToString();

                // a change keeps the id; levels are packed from level 1
                Assert.Equal("I0001", post(WebAPIDefine.M0002_SHONIN_ROUTE_MASTER, ProcDefine.PROC_03, "SHONIN_ROUTE_ID", id, "SHONIN_ROUTE_NAME", name,
                    "SHONIN_ROUTE_KBN", "0", "SHONIN_KBN_LV2", "2", "SHONIN_USER_LV2", "user1").ResMessageId);
                DataRow changed = post(WebAPIDefine.M0002_SHONIN_ROUTE_MASTER, ProcDefine.PROC_02).DeserializeObject<DataTable>("ShoninRouteList")
                    .Select("SHONIN_ROUTE_ID = '" + id + "'").Single();
                Assert.Equal("user1", changed["SHONIN_USER_LV1"]);
                // After packing, the change that gave only level 2 leaves level 2 empty and user1
                // on level 1.
                Assert.Equal("", changed["SHONIN_USER_LV2"]);

                // no folder uses it: deleted
                Assert.Equal(0, post(WebAPIDefine.M0002_SHONIN_ROUTE_MASTER, ProcDefine.PROC_04, "GetHaitaFlg", "false", "SHONIN_ROUTE_ID", id)
                    .DeserializeObject<DataTable>("FolderList").Rows.Count);
                Assert.Equal("I0001", post(WebAPIDefine.M0002_SHONIN_ROUTE_MASTER, ProcDefine.PROC_04, "SHONIN_ROUTE_ID", id, "AdminFlg", "false").ResMessageId);
                Assert.Empty(post(WebAPIDefine.M0002_SHONIN_ROUTE_MASTER, ProcDefine.PROC_02).DeserializeObject<DataTable>("ShoninRouteList")
                    .Select("SHONIN_ROUTE_ID = '" + id + "'"));
            });
        }

        [Fact]
        public void RouteInUseByAFolderIsNotDeleted()
        {
            Ui.Run(() =>
            {
                login();
                var inUse = post(WebAPIDefine.M0002_SHONIN_ROUTE_MASTER, ProcDefine.PROC_04, "GetHaitaFlg", "false", "SHONIN_ROUTE_ID", "R0001");
                // R0001 is used by exactly one folder, so the deletion below is refused even with
                // AdminFlg "true".
                Assert.Equal(1, inUse.DeserializeObject<DataTable>("FolderList").Rows.Count);
                var refused = post(WebAPIDefine.M0002_SHONIN_ROUTE_MASTER, ProcDefine.PROC_04, "SHONIN_ROUTE_ID", "R0001", "AdminFlg", "true");
                Assert.Equal("E0060", refused.ResMessageId);
                var relations = post(WebAPIDefine.HAITA_LIST, ProcDefine.PROC_07, "ShoninRouteId", "R0001");
                Assert.Equal("設計承認ルート", relations.ResJson["ShoninRouteName"].ToString());
                // The relation list names the route and the folder S0003 that uses it.
                Assert.Equal("S0003", relations.DeserializeObject<DataTable>("FolderRelationList").Rows[0]["FOLDER_ID"]);
            });
        }

        /// <summary>Adds a route through the master's API (levels as kind, approver pairs); answers its id.</summary>
        private static string addRoute(string name, params string[] levels)
        {
            // Levels are flattened pairs of kind and approver: ("1", "admin", "2", "user1") gives
            // i = 0 → level 1 and i = 2 → level 2, because i / 2 + 1 counts pairs.
            var args = new List<object> { "SHONIN_ROUTE_ID", "", "SHONIN_ROUTE_NAME", name, "SHONIN_ROUTE_KBN", "0" };
            for (int i = 0; i < levels.Length; i += 2)
            {
                args.AddRange(new object[] { "SHONIN_KBN_LV" + (i / 2 + 1), levels[i], "SHONIN_USER_LV" + (i / 2 + 1), levels[i + 1] });
            }
            Assert.Equal("I0001", post(WebAPIDefine.M0002_SHONIN_ROUTE_MASTER, ProcDefine.PROC_03, args.ToArray()).ResMessageId);
            // The id is found by name, so the name must be unique; Single fails otherwise.
            return routes("SHONIN_ROUTE_NAME = '" + name + "'").Single()["SHONIN_ROUTE_ID"].ToString();
        }

        private static DataRow[] routes(string filter)
        {
            // The filter is a DataTable.Select expression; no match gives an empty array.
            return post(WebAPIDefine.M0002_SHONIN_ROUTE_MASTER, ProcDefine.PROC_02).DeserializeObject<DataTable>("ShoninRouteList").Select(filter);
        }

        /// <summary>Opens the route master as the menu does and lists the routes.</summary>
        private static M0002_ShoninRouteMaster openRouteMaster()
        {
            // The caller owns the returned form and disposes it; the one-second wait lets the
            // background user check finish before the search.
            var form = new M0002_ShoninRouteMaster();
            form.Show();
            pump(() => false, 1);
            SheetView sheet = form.Get<FpSpread>("Spr_Result").ActiveSheet;
            form.Get<Button>("Btn_Search").PerformClick();
            pump(() => sheet.RowCount >= 2);
            return form;
        }

        /// <summary>Clicks a route's row in the master's list, as the mouse does.</summary>
        private static void clickRoute(M0002_ShoninRouteMaster form, string routeId)
        {
            var grid = form.Get<FpSpread>("Spr_Result");
            // The route's row is found by id in column 0; -1 means it is not in the current list.
            int row = column(grid.ActiveSheet, 0).IndexOf(routeId);
            Assert.True(row >= 0, routeId + " is not listed");
            // The row is made active before the handler runs, and the handler is then given the
            // same row, column 1 and a left-button click.
            grid.ActiveSheet.SetActiveCell(row, 1, true);
            typeof(M0002_ShoninRouteMaster).GetMethod("Spr_Result_CellClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { grid, new CellClickEventArgs(null, row, 1, 10, 10, MouseButtons.Left, false, false, false) });
            // the route-kind button checks the user in the background
            pump(() => false, 1);
        }

        /// <summary>Asks for a route's edit lock as another user; answers the message id ("" = taken, then given back).</summary>
        private static string lockRouteAs(string user, string routeId)
        {
            // Switches the shared session to another user, so the lock request is made by that
            // user and not by the form's own login.
            login(user);
            object[] keys = { "HAITA_KBN", HAITA.TBM_SHONIN_ROUTE_FLAG.ToString(), "KEYS", new[] { TBM_SHONIN_ROUTE.TABLE_NAME.ToString(), routeId } };
            // The lock keys pair the route table's name with the route id; an empty message id
            // means the lock was granted.
            string id = post("HaitaLock", null, keys).ResMessageId;
            if (id == "")
            {
                // A granted lock is released at once so the route's lock state is left as it was.
                post("HaitaRelease", null, keys);
            }
            // Logs back in as admin so later calls of the test act as the form's user again.
            login();
            return id;
        }

        [Fact]
        public void RouteIsChangedThroughTheFormFromItsRow()
        {
            Ui.Run(() =>
            {
                login();
                string uid = Guid.NewGuid().ToString("N").Substring(0, 6);
                string name = "変更前ルート" + uid, renamed = "変更後ルート" + uid;
                // Two levels: admin with kind "1" on level 1, user1 with kind "2" on level 2.
                string id = addRoute(name, "1", "admin", "2", "user1");
                using (var messages = new MessageWatch())
                using (var form = openRouteMaster())
                {
                    clickRoute(form, id);
                    // A route created by admin shows admin's display name as its owner.
                    Assert.Equal("管理者", form.Get<Control>("Txt_ShoninRouteUserName").Text);
                    // a shared route shows no owner
                    clickRoute(form, "R0001");
                    Assert.True(form.Get<RadioButton>("Rad_ShoninRouteKbnPublic").Checked);
                    Assert.Equal("", form.Get<Control>("Txt_ShoninRouteUserName").Text);

                    clickRoute(form, id);
                    Assert.Equal(id, form.Get<Control>("Txt_ShoninRouteId").Text);
                    Assert.Equal(name, form.Get<Control>("Txt_ShoninRouteName").Text);
                    Assert.Equal("admin", form.Get<ComboBox>("Cmb_ShoninUserLv1").SelectedValue);
                    Assert.Equal("2", form.Get<ComboBox>("Cmb_ShoninKbnLv2").SelectedValue);
                    Assert.Equal("user1", form.Get<ComboBox>("Cmb_ShoninUserLv2").SelectedValue);
                    Assert.True(form.Get<DmsButton>("Btn_Add").Enabled);

                    // the name of another route: refused, nothing changed
                    form.Get<Control>("Txt_ShoninRouteName").Text = "設計承認ルート";
                    form.Get<Button>("Btn_Add").PerformClick();
                    // Waits for the duplicate-name refusal before the name is changed again.
                    pump(() => messages.Ids.Contains("E0022"));

                    form.Get<Control>("Txt_ShoninRouteName").Text = renamed;
                    // Level 2 gets a new approver and a third level is added to the same route.
                    form.Get<ComboBox>("Cmb_ShoninUserLv2").SelectedValue = "kaccount";
                    form.Get<ComboBox>("Cmb_ShoninKbnLv3").SelectedValue = "1";
                    form.Get<ComboBox>("Cmb_ShoninUserLv3").SelectedValue = "user1";
                    form.Get<Button>("Btn_Add").PerformClick();
                    pump(() => messages.Ids.Contains("C30007"));
                    pump(() => false, 1);
                    Assert.Equal(new[] { "E0022", "I0001", "C30007" }, messages.Ids);
                    // The id box is empty because the clear question after the save was answered
                    // OK.
                    Assert.Equal("", form.Get<Control>("Txt_ShoninRouteId").Text);
                    SheetView sheet = form.Get<FpSpread>("Spr_Result").ActiveSheet;
                    Assert.Contains(renamed, column(sheet, 1));
                    Assert.DoesNotContain(name, column(sheet, 1));
                }
                // Read back after the form is disposed, from the server's full list.
                DataRow changed = routes("SHONIN_ROUTE_ID = '" + id + "'").Single();
                Assert.Equal(renamed, changed["SHONIN_ROUTE_NAME"]);
                Assert.Equal("admin", changed["SHONIN_USER_LV1"]);
                Assert.Equal("kaccount", changed["SHONIN_USER_LV2"]);
                Assert.Equal("1", changed["SHONIN_KBN_LV3"]);
                Assert.Equal("user1", changed["SHONIN_USER_LV3"]);
            });
        }

        [Fact]
        public void RoutesAreDeletedThroughTheFormFromTheirRows()
        {
            Ui.Run(() =>
            {
                login();
                string uid = Guid.NewGuid().ToString("N").Substring(0, 6);
                // One route with admin alone, and one whose level 1 approver is user1 rather than
                // admin.
                string mine = addRoute("削除ルートA" + uid, "1", "admin");
                string other = addRoute("削除ルートB" + uid, "1", "user1", "2", "admin");
                using (var messages = new MessageWatch())
                using (var form = new M0002_ShoninRouteMaster())
                {
                    form.Show();
                    pump(() => false, 1);
                    // nothing listed yet: no row to delete
                    form.Get<Button>("Btn_Delete").PerformClick();
                    pump(() => messages.Ids.Count > 0, 3);
                    Assert.Equal(new[] { "I010161" }, messages.Ids);
                    // Ids are cleared between steps so each assertion sees only that step's
                    // messages.
                    messages.Ids.Clear();

                    SheetView sheet = form.Get<FpSpread>("Spr_Result").ActiveSheet;
                    form.Get<Button>("Btn_Search").PerformClick();
                    pump(() => column(sheet, 0).Contains(other));

                    // the deletion question declined: kept
                    clickRoute(form, mine);
                    Assert.True(form.Get<DmsButton>("Btn_Delete").Enabled);
                    // Answering Cancel declines the deletion question W010150, so the route must
                    // still exist on the server.
                    messages.Answer = DialogResult.Cancel;
                    form.Get<Button>("Btn_Delete").PerformClick();
                    pump(() => messages.Ids.Count > 0, 3);
                    Assert.Equal(new[] { "W010150" }, messages.Ids);
                    Assert.Single(routes("SHONIN_ROUTE_ID = '" + mine + "'"));
                    messages.Ids.Clear();
                    messages.Answer = DialogResult.OK;

                    form.Get<Button>("Btn_Delete").PerformClick();
                    // With OK the route is deleted, the notice and the clear question follow, and
                    // the list is searched again.
                    pump(() => messages.Ids.Contains("C30007"));
                    pump(() => !column(sheet, 0).Contains(mine), 3);
                    // another approver on level 1: one more question before the deletion one
                    clickRoute(form, other);
                    form.Get<Button>("Btn_Delete").PerformClick();
                    // The second C30007 marks the end of the second deletion, which is preceded by
                    // W010256.
                    pump(() => messages.Ids.Count(m => m == "C30007") == 2);
                    pump(() => !column(sheet, 0).Contains(other), 3);
                    Assert.Equal(new[] { "W010150", "I0001", "C30007", "W010256", "W010150", "I0001", "C30007" }, messages.Ids);
                    Assert.Contains("R0001", column(sheet, 0));
                    Assert.DoesNotContain(mine, column(sheet, 0));
                    Assert.DoesNotContain(other, column(sheet, 0));
                }
                // An IN filter over both ids must match no row once both deletions have gone
                // through.
                Assert.Empty(routes("SHONIN_ROUTE_ID IN ('" + mine + "', '" + other + "')"));
            });
        }

        [Fact]
        public void ClearEmptiesTheRouteInputAndGivesItsLockBack()
        {
            Ui.Run(() =>
            {
                login();
                string id = addRoute("クリアルート" + Guid.NewGuid().ToString("N").Substring(0, 6), "1", "admin", "1", "user1");
                using (var messages = new MessageWatch())
                using (var form = openRouteMaster())
                {
                    // nothing entered: cleared without asking
                    form.Get<Button>("Btn_Clear").PerformClick();
                    Application.DoEvents();
                    Assert.Empty(messages.Ids);

                    clickRoute(form, id);
                    Assert.Equal("user1", form.Get<ComboBox>("Cmb_ShoninUserLv2").SelectedValue);
                    // shown for editing: another user cannot take it
                    Assert.Equal("E0121", lockRouteAs("user1", id));

                    // the user may keep the input
                    messages.Answer = DialogResult.Cancel;
                    form.Get<Button>("Btn_Clear").PerformClick();
                    pump(() => messages.Ids.Contains("C30007"));
                    // Exactly one box was shown, offering OK and Cancel; the Cancel answer keeps
                    // the route in the form.
                    Assert.Equal("OK,Cancel", messages.Buttons.Single());
                    Assert.Equal(id, form.Get<Control>("Txt_ShoninRouteId").Text);

                    messages.Answer = DialogResult.OK;
                    form.Get<Button>("Btn_Clear").PerformClick();
                    // The second clear, answered OK, brings the count of clear questions to two.
                    pump(() => messages.Ids.Count == 2);
                    Assert.Equal(new[] { "C30007", "C30007" }, messages.Ids);
                    Assert.Equal("", form.Get<Control>("Txt_ShoninRouteId").Text);
                    Assert.Equal("", form.Get<Control>("Txt_ShoninRouteName").Text);
                    Assert.Equal("", form.Get<ComboBox>("Cmb_ShoninUserLv1").Text);
                    Assert.Equal("", form.Get<ComboBox>("Cmb_ShoninUserLv2").Text);
                    // With no route in the form there is nothing to delete, so the delete button
                    // is disabled.
                    Assert.False(form.Get<DmsButton>("Btn_Delete").Enabled);
                    // given back
                    Assert.Equal("", lockRouteAs("user1", id));
                }
            });
        }

        [Fact]
        public void RouteInUseIsKeptAndTheMasterNamesItsFolders()
        {
            Ui.Run(() =>
            {
                login();
                using (var messages = new MessageWatch())
                using (var form = openRouteMaster())
                {
                    clickRoute(form, "R0001");
                    form.Get<Button>("Btn_Delete").PerformClick();
                    // R0001 draws the extra approver question, the deletion question and then
                    // W010257, which lists the folders that use the route.
                    pump(() => messages.Ids.Contains("W010257"));
                    Assert.Equal(new[] { "W010256", "W010150", "W010257" }, messages.Ids);
                    Assert.Contains("設計承認ルート", messages.Texts.Last());
                    // The last message names the route and the count of folders using it, which is
                    // 1.
                    Assert.Contains("1件", messages.Texts.Last());
                    Assert.Contains("R0001", column(form.Get<FpSpread>("Spr_Result").ActiveSheet, 0));
                }
                Assert.Single(routes("SHONIN_ROUTE_ID = 'R0001'"));
                var relations = post(WebAPIDefine.HAITA_LIST, ProcDefine.PROC_07, "ShoninRouteId", "R0001");
                Assert.Equal(new[] { "S0003" }, relations.DeserializeObject<DataTable>("FolderRelationList").Rows.Cast<DataRow>().Select(r => r["FOLDER_ID"].ToString()));
            });
        }

        /// <summary>Opens the application form as the main window does (PreCheck, then show).</summary>
        private static G0007_Shinsei openShinsei(G0007_Shinsei form)
        {
            // PreCheck must run before Show; the PreMessageId is passed as the assertion's message
            // so a failure shows it.
            form.PreCheck();
            Assert.True(string.IsNullOrEmpty(form.PreMessageId), form.PreMessageId);
            Assert.Empty(form.PreErrorList);
            form.Show();
            pump(() => false, 1);
            return form;
        }

        private static DataTable statusList(string flag, params string[] statuses)
        {
            // The flag name given in flag is sent with value "1", together with the list of status
            // levels to match.
            return post(WebAPIDefine.GetShoninStatusList, ProcDefine.SearchShoninStatus, flag, "1", "STATUS_LV_LIST", statuses.ToList())
                .DeserializeObject<DataTable>("ShoninStatusList");
        }

        /// <summary>Applies for DR0000002 on the administrator's one-level route; answers the new request's id.</summary>
        private static string applyThroughForm(MessageWatch messages, bool withMistake)
        {
            var apply = new G0007_Shinsei(new[] { "DR0000002" });
            for (int level = 1; level <= 10; level++)
            {
                // the level combos start with a blank choice (the library's DmsComboBox default, see G0008)
                apply.Get<DmsComboBox>("Cmb_ShoninKbnLv" + level).FirstBlank = true;
                apply.Get<DmsComboBox>("Cmb_ShoninUserLv" + level).FirstBlank = true;
            }
            using (var form = openShinsei(apply))
            {
                var route = form.Get<ComboBox>("Cmb_ShoninRoute");
                route.SelectedValue = "R0001";
                // Choosing the one-level route R0002 fills level 1 with admin and leaves level 2
                // empty, as the asserts that follow check.
                route.SelectedValue = "R0002";
                Assert.Equal("admin", form.Get<ComboBox>("Cmb_ShoninUserLv1").SelectedValue);
                Assert.Equal("", form.Get<ComboBox>("Cmb_ShoninUserLv2").SelectedValue);
                if (withMistake)
                {
                    // the approver taken out: refused, nothing applied
                    form.Get<ComboBox>("Cmb_ShoninUserLv1").SelectedValue = "";
                    // With no approver on level 1 a single message is shown, the form stays open
                    // and no request appears as the requester's.
                    form.Get<Button>("Btn_Request").PerformClick();
                    pump(() => messages.Ids.Count > 0);
                    Assert.Single(messages.Ids);
                    Assert.True(form.Visible);
                    Assert.Empty(statusList("REQUEST_USER_FLG", "1").Rows);
                    messages.Ids.Clear();
                    form.Get<ComboBox>("Cmb_ShoninUserLv1").SelectedValue = "admin";
                }
                // On success the form shows I0010, then I0011, and closes itself; isRefresh tells
                // the caller to reload its list.
                form.Get<Button>("Btn_Request").PerformClick();
                pump(() => messages.Ids.Contains("I0011"));
                pump(() => form.IsDisposed || !form.Visible, 5);
                Assert.Equal(new[] { "I0010", "I0011" }, messages.Ids);
                Assert.True(form.isRefresh);
            }
            messages.Ids.Clear();
            // Single requires exactly one request in status "1" for the record, so every earlier
            // request has to be finished first.
            DataRow applied = statusList("REQUEST_USER_FLG", "1").Select("RECORD_NAME = 'ブラケット部品図'").Single();
            Assert.Equal("管理者", applied["SHONIN_USER_NAME"]);
            return applied["REQUEST_ID"].ToString();
        }

        /// <summary>Opens an existing request and clicks one of its buttons; answers the messages shown.</summary>
        private static List<string> actThroughForm(MessageWatch messages, string requestId, string button, string done)
        {
            // The form opened by request id must show that id before one of its buttons is
            // clicked.
            using (var form = openShinsei(new G0007_Shinsei(requestId)))
            {
                Assert.Equal(requestId, form.Get<Control>("Txt_RequestId").Text);
                form.Get<Button>(button).PerformClick();
                pump(() => messages.Ids.Contains(done));
            }
            // A copy of the ids is returned before the list is cleared for the next step.
            var ids = messages.Ids.ToList();
            messages.Ids.Clear();
            return ids;
        }

        private static string statusOf(string requestId)
        {
            // An empty status list together with the request id reads that one request, whatever
            // its status; row 0 is that request.
            return post(WebAPIDefine.GetShoninStatusList, ProcDefine.SearchShoninStatus, "REQUEST_ID", requestId, "STATUS_LV_LIST", new List<string>())
                .DeserializeObject<DataTable>("ShoninStatusList").Rows[0]["STATUS_NAME"].ToString();
        }

        [Fact]
        public void ApplicationIsAppliedWithdrawnApprovedAndSentBackThroughTheForm()
        {
            Ui.Run(() =>
            {
                login();
                using (var messages = new MessageWatch())
                {
                    string first = applyThroughForm(messages, true);
                    // The first request, which went through the refused attempt, is withdrawn and
                    // then shows the withdrawn status.
                    Assert.Equal(new[] { "I0020", "I0021" }, actThroughForm(messages, first, "Btn_CancelShinsei", "I0021"));
                    Assert.Equal("取消し", statusOf(first));

                    // A new request id each time shows that a fresh request is created rather than
                    // the old one reused.
                    string second = applyThroughForm(messages, false);
                    Assert.NotEqual(first, second);
                    Assert.Equal(new[] { "I2002", "I2003" }, actThroughForm(messages, second, "Btn_Approval", "I2003"));
                    Assert.Equal("承認済", statusOf(second));

                    string third = applyThroughForm(messages, false);
                    Assert.Equal(new[] { "I2006", "I2007" }, actThroughForm(messages, third, "Btn_Remand", "I2007"));
                    Assert.Equal("差戻し", statusOf(third));
                }
            });
        }

        [Fact]
        public void ApplicationFormFinishesItsStepsOnItsOwnThread()
        {
            Ui.Run(() =>
            {
                login();
                // The global flag is saved here and put back in finally so later tests run with
                // their usual setting.
                bool check = Control.CheckForIllegalCrossThreadCalls;
                // a control touched from another thread throws, as on Windows under a debugger
                Control.CheckForIllegalCrossThreadCalls = true;
                try
                {
                    using (var messages = new MessageWatch())
                    {
                        string id = applyThroughForm(messages, false);
                        Assert.Equal(new[] { "I2002", "I2003" }, actThroughForm(messages, id, "Btn_Approval", "I2003"));
                        Assert.Equal("承認済", statusOf(id));
                    }
                }
                finally
                {
                    Control.CheckForIllegalCrossThreadCalls = check;
                }
            });
        }

        [Fact]
        public void ApplicationIsAppliedOnLevelsChosenByHandAfterTheRouteIsCleared()
        {
            Ui.Run(() =>
            {
                login();
                using (var messages = new MessageWatch())
                {
                    using (var form = openShinsei(new G0007_Shinsei(new[] { "DR0000002" })))
                    {
                        // a route copied, then the whole input cleared: the route choice is emptied without an error
                        form.Get<ComboBox>("Cmb_ShoninRoute").SelectedValue = "R0002";
                        // Copying the route into the levels and then clearing must leave both the
                        // levels and the route choice empty without any message.
                        form.Get<Button>("Btn_Copy").PerformClick();
                        form.Get<Button>("Btn_Clear").PerformClick();
                        pump(() => false, 1);
                        Assert.Empty(messages.Ids);
                        Assert.Equal("", form.Get<ComboBox>("Cmb_ShoninUserLv1").Text);

                        // level 1 only; the levels below stay without a selection
                        form.Get<ComboBox>("Cmb_ShoninKbnLv1").SelectedValue = "1";
                        form.Get<ComboBox>("Cmb_ShoninUserLv1").SelectedValue = "admin";
                        form.Get<Button>("Btn_Request").PerformClick();
                        // Waiting on E2056 too ends the wait as soon as a refusal appears, and the
                        // Equal then shows which one came.
                        pump(() => messages.Ids.Contains("I0011") || messages.Ids.Contains("E2056"));
                        Assert.Equal(new[] { "I0010", "I0011" }, messages.Ids);
                    }
                    messages.Ids.Clear();
                    DataRow applied = statusList("REQUEST_USER_FLG", "1").Select("RECORD_NAME = 'ブラケット部品図'").Single();
                    Assert.Equal("管理者", applied["SHONIN_USER_NAME"]);
                    // The request is withdrawn so later tests again find at most one open request
                    // for this record.
                    actThroughForm(messages, applied["REQUEST_ID"].ToString(), "Btn_CancelShinsei", "I0021");
                }
            });
        }

        [Fact]
        public void WorkflowStepsFollowTheRouteLevels()
        {
            Ui.Run(() =>
            {
                // These calls go through ApiService directly, without a form, logged in as user1.
                login("user1");
                var records = new DataTable();
                records.Columns.Add("RECORD_ID");
                records.Rows.Add("DR0000001");
                var service = new ApiService();
                // The order of Users sets the levels: user1 approves level 1 and admin level 2;
                // the new request starts in status "1" at level 1.
                ShoninShinsei created = service.CreateShoninShinsei(new ApiParam { RecordListData = records, Users = new[] { "user1", "admin" } }).Result;
                Assert.Equal("1", created.STATUS);
                Assert.Equal(1, created.SHONIN_LEVEL);

                // level 1 approved by user1 → level 2 (admin); user1 cannot approve that level
                Assert.Equal(2, service.ApproveShoninShinsei(new ApiParam { RecordListData = records, UserId = "user1", Comment = "OK" }).Result.SHONIN_LEVEL);
                // Level 2 belongs to admin, so user1's second approval fails; .Wait() rethrows the
                // failure wrapped in an AggregateException, which ThrowsAny accepts.
                Assert.ThrowsAny<Exception>(() => service.ApproveShoninShinsei(new ApiParam { RecordListData = records, UserId = "user1" }).Wait());
                // the requester withdraws it: the record leaves approval
                Assert.Equal("9", service.CancelShoninShinsei(new ApiParam { RecordListData = records }).Result.STATUS);
                // After the withdrawal the record can be applied again, here on user1 alone, and
                // is then sent back with status "3".
                Assert.Equal("1", service.CreateShoninShinsei(new ApiParam { RecordListData = records, Users = new[] { "user1" } }).Result.STATUS);
                Assert.Equal("3", service.RemandShoninShinsei(new ApiParam { RecordListData = records, UserId = "user1" }).Result.STATUS);
            });
        }
    }
}
