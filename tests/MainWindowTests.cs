/*
 * Drives the main window G0002_Main against a running server, the way a user would. Each test logs
 * a user in through open. It then invokes the window's private handlers by name, as clicks, drags
 * and menu choices would, and checks both what the window shows and what the server lists
 * afterwards. Helpers walk the folder trees (all, names, node), imitate input (click, drop,
 * openMenu, select) and query the server directly (listed, rows, folders, listedColumns). Tests
 * share the server's seeded folders and records, so anything they create carries a random
 * six-character tag, and list checks look only at the seed rows first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Windows.Forms;
using DrawingManagement.Form;
using DrawingManagement.Popup;
using DrawingManagement.Tests.Support;
using DrawingManagement.Window;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Node;
using DrawingManagementCommon.Trans;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DrawingManagement.Tests
{
    /// <summary>
    /// The main window (G0002_Main) behind the licence check: after a login through the server it is
    /// created as the program creates it.
    /// </summary>
    public class MainWindowTests
    {
        /// <summary>
        /// Walks a tree depth-first and yields each node before its children. For a root A with
        /// child B, which has child C, the order is A, B, C. It follows the Nodes collections
        /// rather than what is drawn, so collapsed branches are included too.
        /// </summary>
        private static IEnumerable<TreeNode> all(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                // Recursing into each node's own collection is what reaches every depth. A flat
                // loop over nodes would return only one level.
                foreach (TreeNode child in all(node.Nodes))
                {
                    yield return child;
                }
            }
        }

        /// <summary>
        /// Returns the captions of every node of the named tree in the same pre-order as all.
        /// Duplicate captions are kept, so tests can count them.
        /// </summary>
        private static List<string> names(G0002_Main main, string tree)
        {
            return all(main.Get<UcCommonTree>(tree).TreeControl.Nodes).Select(n => n.Text).ToList();
        }

        /// <summary>The node of a tree that holds a folder id.</summary>
        private static DmsNodeItem node(object form, string tree, string folderId)
        {
            // OfType skips any plain TreeNode that is not a DmsNodeItem. First throws when no node
            // holds the id, so a missing folder fails the test here. The form parameter is typed
            // object so the same lookup also serves dialogs such as G0002_Dialog, not only the
            // main window.
            return all(form.Get<UcCommonTree>(tree).TreeControl.Nodes).OfType<DmsNodeItem>().First(n => n.FOLDER_ID == folderId);
        }

        /// <summary>A click on a folder's label in its tree, as the user lists it.</summary>
        private static void click(G0002_Main main, string tree, string folderId)
        {
            // the tree's tab chosen (the shared-folder tree is drawn when its tab is first chosen)
            var page = (TabPage)main.Get<UcCommonTree>(tree).Parent;
            ((TabControl)page.Parent).SelectedTab = page;
            // The click needs the node's on-screen bounds. EnsureVisible expands its parents and
            // scrolls it into view, and DoEvents lets the tree lay it out, before Bounds is read.
            DmsNodeItem item = node(main, tree, folderId);
            item.EnsureVisible();
            Application.DoEvents();
            // The selection is set before the handler runs, so whatever the handler reads from
            // SelectedNode matches the node in the event arguments.
            item.TreeView.SelectedNode = item;
            // The point is 2 pixels into the node's left edge and halfway down its height. For a
            // node at Left 40, Top 18, Height 16, that gives (42, 26), which lies on the label
            // rather than in the indent.
            var at = new System.Drawing.Point(item.Bounds.Left + 2, item.Bounds.Top + item.Bounds.Height / 2);
            // The handler named Tree_System_NodeMouseClick is used for every tree passed to this
            // helper, with that tree's TreeView as the sender.
            main.Call("Tree_System_NodeMouseClick", item.TreeView, new TreeNodeMouseClickEventArgs(item, MouseButtons.Left, 1, at.X, at.Y));
            Application.DoEvents();
        }

        /// <summary>Opens a menu of the menu bar (its items are set as it opens), as the user does, and closes it.</summary>
        private static void openMenu(G0002_Main main, string menu)
        {
            // Menu items are filled in only while the drop-down opens, so the menu is shown and
            // then hidden again. Callers read the items' state only after this returns.
            var item = main.Get<ToolStripMenuItem>(menu);
            item.ShowDropDown();
            Application.DoEvents();
            item.HideDropDown();
        }

        /// <summary>
        /// Available is read rather than Visible, because Visible reports false whenever the owning
        /// drop-down is closed. Available keeps the value the window set while the menu was open.
        /// </summary>
        private static bool offered(G0002_Main main, string item)
        {
            var entry = main.Get<ToolStripMenuItem>(item);
            return entry.Available && entry.Enabled;
        }

        private static DataTable list(G0002_Main main)
        {
            // Returns the DataTable bound to the result spread, so checks see the record fields,
            // including those in hidden columns, rather than the drawn cell texts.
            return (DataTable)main.Get<FarPoint.Win.Spread.FpSpread>("sprResult").DataSource;
        }

        /// <summary>Selects the rows of these records in the list, as the user does before a command.</summary>
        private static void select(G0002_Main main, params string[] recordIds)
        {
            var spread = main.Get<FarPoint.Win.Spread.FpSpread>("sprResult");
            DataTable table = list(main);
            spread.ActiveSheet.ClearSelection();
            foreach (string id in recordIds)
            {
                // Select finds the row whose RECORD_ID matches, and [0] throws when none does. The
                // table row index is then used directly as the sheet row, so the sheet must show
                // the rows in table order.
                int row = table.Rows.IndexOf(table.Select("RECORD_ID = '" + id + "'")[0]);
                // Selects a single cell in column 0 of that row. Together with the ClearSelection
                // above, the selection ends up holding exactly the listed records.
                spread.ActiveSheet.AddSelection(row, 0, 1, 1);
            }
            // The window's own getSelectedRecordIds runs after the sheet selection changes, so
            // whatever it gathers reflects these rows before a command handler is called.
            main.Call("getSelectedRecordIds", true);
        }

        private static G0002_Main open(string user)
        {
            // Start.Init comes before authentication so the program's settings are in place for
            // the login request.
            Start.Init();
            // The seed users have a password equal to their name, so the name is passed as both.
            // The test stops here if the server refuses the login.
            Assert.True(UserInfo.GetInstance().Authenticate(user, user, "JPN", "Program"));
            var main = new G0002_Main();
            // Showing the window and pumping messages lets its load-time work, such as filling the
            // trees, finish before the caller uses it. The caller owns the window and disposes it.
            main.Show();
            Application.DoEvents();
            return main;
        }

        /// <summary>Asks the server what a folder now lists (the main window's own list call).</summary>
        private static List<string> listed(string webApi, string folderId, string folderType)
        {
            // Every direct server query in this class runs as the user last authenticated in the
            // UserInfo singleton, which is normally the user the window was opened for.
            using (var req = new DmsWebRequest(UserInfo.GetInstance(), "Program"))
            {
                req.WebAPI = webApi;
                req.SetParams("Folder_Id", folderId);
                req.SetParams("Folder_Type", folderType);
                // Result blocks until the post completes, and the assertion stops the test on a
                // failed call. A failure therefore never reads as an empty folder.
                Assert.True(req.DoPostAsync(false, "").Result);
                // Only the RECORD_ID column is kept, as strings and in the server's order, so
                // callers can test membership or count repeats.
                return req.DeserializeObject<DataTable>("ResultList").Rows.Cast<DataRow>().Select(r => r["RECORD_ID"].ToString()).ToList();
            }
        }

        /// <summary>How many columns the server lists a folder with for a user who customised nothing (user1).</summary>
        private static int listedColumns(string folderId)
        {
            using (var req = new DmsWebRequest(UserInfo.GetInstance(), "Program"))
            {
                // The user is forced to user1 whoever is logged in. After admin customises the
                // columns, this shows the server still lists the uncustomised set for another
                // user.
                req.UserId = "user1";
                req.WebAPI = WebAPIDefine.GetRefreshData;
                req.SetParams("Folder_Id", folderId);
                req.SetParams("Folder_Type", "NAIGAI_ZU");
                Assert.True(req.DoPostAsync(false, "").Result);
                // The server's column definitions come back in ColumnList, so their count is the
                // number of columns the list would show.
                return ((JArray)req.ResJson["ColumnList"]).Count;
            }
        }

        /// <summary>The folders of a tree list the server now holds for the user (GetSearchTree).</summary>
        private static List<DmsNode> folders(string treeList)
        {
            using (var req = new DmsWebRequest(UserInfo.GetInstance(), "Program"))
            {
                req.WebAPI = WebAPIDefine.GetSearchTree;
                // FOLDER_TYPE -1 is sent to fetch every tree in one answer. The treeList argument
                // then picks one of them, for example tempFileTreeList.
                req.SetParams("FOLDER_TYPE", -1);
                Assert.True(req.DoPostAsync(false, "").Result);
                // The result is what the server holds, not what the window shows. Checks made
                // through it prove a change was stored.
                return req.DeserializeObject<List<DmsNode>>(treeList);
            }
        }

        [Fact]
        public void WritesTheListAsCsvToTheFileTheUserNames()
        {
            Ui.Run(() =>
            {
                // A fresh directory per run, named from a GUID, keeps list.csv from an earlier run
                // from satisfying the existence check.
                string dir = Path.Combine(Path.GetTempPath(), "dm-csv-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                string file = Path.Combine(dir, "list.csv");
                using (var commands = new Commands())
                using (var messages = new MessageWatch())
                using (var main = open("user1"))
                using (var dialogs = new FormWatch().SaveAs(file))
                {
                    // no folder listed yet: the menu does nothing
                    main.Call("menuCsv_Click", null, EventArgs.Empty);
                    // Before any folder is clicked there is no list, so the handler must return
                    // without asking for a file name.
                    Assert.Empty(dialogs.Saved);

                    // After a click on S0002 there is a list to export, and the same handler is
                    // expected to write it.
                    click(main, "Tree_System", "S0002");
                    main.Call("menuCsv_Click", null, EventArgs.Empty);
                    Ui.Pump(() => File.Exists(file));
                    Assert.Equal(new[] { file }, dialogs.Saved);
                    // the written list is opened
                    Assert.Equal(new[] { file }, commands.Given("xdg-open"));
                    Assert.Empty(messages.Ids);
                }
                // The file is read after the using block, so the window and every watch are
                // disposed first and the writer has released the file.
                string[] lines = File.ReadAllLines(file);
                // The header row holds the four column captions of the folder's attribute group,
                // in display order, separated by commas.
                Assert.Equal("図面番号,図面名称,作成日,区分", lines[0]);
                // the seed records first (other tests may number more into this folder)
                Assert.Equal(new[] { "DWG-0001", "DWG-0002" }, lines.Skip(1).Take(2).Select(l => l.Split(',')[0]));
            });
        }

        [Fact]
        public void HelpManualDownloadsAndOpensTheManual()
        {
            Ui.Run(() =>
            {
                using (var commands = new Commands())
                using (var messages = new MessageWatch())
                using (var main = open("user1"))
                {
                    // The handler downloads the manual record's first file and hands the
                    // downloaded path to xdg-open, which Commands records instead of running.
                    main.Call("menuManual_Click", null, EventArgs.Empty);

                    string opened = commands.Given("xdg-open").Single();
                    // The saved file name is the manual's record id followed by _0.pdf, the same
                    // pattern the application form uses for record PDFs.
                    Assert.Equal(SystemVariable.ManualRecordId + "_0.pdf", Path.GetFileName(opened));
                    // A PDF begins with the bytes %PDF, so this proves a real PDF was downloaded
                    // rather than an error page saved under that name.
                    Assert.StartsWith("%PDF", File.ReadAllText(opened));
                    Assert.Empty(messages.Ids);
                }
            });
        }

        [Fact]
        public void HelpVersionsLogLinkOpensTheLogFolder()
        {
            Ui.Run(() =>
            {
                using (var commands = new Commands())
                using (var messages = new MessageWatch())
                using (var main = open("user1"))
                using (var dialogs = new FormWatch().On<P0004_Splash>(d =>
                {
                    // The version dialog is P0004_Splash. Its Lin_Log handler is invoked with the
                    // link's first entry, just as a click on the link would raise it.
                    var link = d.Get<LinkLabel>("Lin_Log");
                    d.Call("Lin_Log_LinkClicked", link, new LinkLabelLinkClickedEventArgs(link.Links[0], MouseButtons.Left));
                    // The dialog must be closed from inside the handler, because menuVersion_Click
                    // does not return while it is open.
                    d.Close();
                }))
                {
                    main.Call("menuVersion_Click", null, EventArgs.Empty);

                    // The expected log folder is DrawingManagement/log under the current user's
                    // local application data folder.
                    string log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "DrawingManagement", "log");
                    Assert.Equal(new[] { log }, commands.Given("xdg-open"));
                    Assert.Empty(messages.Buttons);
                }
            });
        }

        /// <summary>ファイル > 申請 on records of S0002: the application form is acted on once its list is shown, then closed.</summary>
        private static void shinsei(G0002_Main main, Action<G0007_Shinsei, FarPoint.Win.Spread.FpSpread> act, params string[] recordIds)
        {
            // Every application-form test starts from the same two seed records in S0002, clicked
            // and then selected.
            click(main, "Tree_System", "S0002");
            select(main, recordIds);
            // The handler is registered before the menu call, because the form opens during that
            // call. The watch is disposed as soon as the call returns, so it affects no later
            // step.
            using (new FormWatch().On<G0007_Shinsei>(form =>
            {
                var grid = form.Get<FarPoint.Win.Spread.FpSpread>("Spr_RecordList");
                // The form fills its record list after it opens. Acting before the row count
                // equals the number of chosen ids would click on rows that are not there yet.
                Ui.Pump(() => grid.ActiveSheet.RowCount == recordIds.Length);
                act(form, grid);
                form.Close();
            }))
            {
                // menuShinsei_Click returns once the handler above has closed the form.
                main.Call("menuShinsei_Click", null, EventArgs.Empty);
            }
        }

        /// <summary>A click on a cell of the application form's record list, as the spread raises it.</summary>
        private static void cellClick(G0007_Shinsei form, FarPoint.Win.Spread.FpSpread grid, int row, int column, MouseButtons button)
        {
            // The event arguments carry the spread's root workbook as the view, the row and
            // column, a point 10 pixels into the cell, and the button, with no shift, control or
            // double-click flags.
            form.Call("Spr_RecordList_CellClick", grid, new FarPoint.Win.Spread.CellClickEventArgs(grid.GetRootWorkbook(), row, column, 10, 10, button, false, false, false));
            Application.DoEvents();
        }

        [Fact]
        public void ApplicationFormsPdfMenuOpensThePdfsOfTheClickedOrSelectedRows()
        {
            Ui.Run(() =>
            {
                using (var commands = new Commands())
                using (var messages = new MessageWatch())
                using (var main = open("admin"))
                {
                    shinsei(main, (form, grid) =>
                    {
                        // This is the first entry of the second context-menu item, the PDF > 開く
                        // command named in the comment below.
                        ToolStripItem openPdf = ((ToolStripMenuItem)form.Get<ContextMenuStrip>("context").Items[1]).DropDownItems[0];
                        // right-click one row > PDF > 開く, then the same with the second row added to the selection
                        cellClick(form, grid, 0, 1, MouseButtons.Right);
                        openPdf.PerformClick();
                        // Row 1 is added to the existing selection, so the second right-click sees
                        // two selected rows.
                        grid.ActiveSheet.AddSelection(1, -1, 1, -1);
                        cellClick(form, grid, 1, 1, MouseButtons.Right);
                        // The first click opened row 0's PDF only. This second one opens the PDFs
                        // of both selected rows, three opens in total.
                        openPdf.PerformClick();
                        form.Get<ContextMenuStrip>("context").Close();
                    }, "DR0000001", "DR0000002");

                    Ui.Pump(() => commands.Given("xdg-open").Length == 3, 3000);
                    // The names are sorted before the comparison, so the order in which the
                    // openings were launched does not matter.
                    Assert.Equal(new[] { "DR0000001_0.pdf", "DR0000001_0.pdf", "DR0000002_0.pdf" }, commands.Given("xdg-open").Select(Path.GetFileName).OrderBy(f => f));
                    Assert.Empty(messages.Ids);
                }
            });
        }

        [Fact]
        public void ApplicationFormsFileCellOpensTheRowsPdf()
        {
            Ui.Run(() =>
            {
                using (var commands = new Commands())
                using (var messages = new MessageWatch())
                using (var main = open("admin"))
                {
                    object icon = null;
                    shinsei(main, (form, grid) =>
                    {
                        // The file column's cell type must be a hyperlink cell with a background
                        // image. If the cell type is anything else, the as cast yields null and
                        // the NotNull check below fails.
                        icon = (grid.ActiveSheet.Columns[0].CellType as FarPoint.Win.Spread.CellType.HyperLinkCellType)?.BackgroundImage;
                        // A left click on row 1's file cell is expected to open that row's PDF
                        // alone, with no context menu.
                        cellClick(form, grid, 1, 0, MouseButtons.Left);
                    }, "DR0000001", "DR0000002");

                    Assert.NotNull(icon);
                    Assert.Equal(new[] { "DR0000002_0.pdf" }, commands.Given("xdg-open").Select(Path.GetFileName));
                    Assert.Empty(messages.Ids);
                }
            });
        }

        [Fact]
        public void LanguageChosenInTheSettingsMenuIsKept()
        {
            Ui.Run(() =>
            {
                using (var messages = new MessageWatch())
                using (var main = open("user1"))
                using (var dialogs = new FormWatch().On<P0003_Language>(d =>
                {
                    // The language dialog's combo box is set by value, and Btn_Set is clicked as
                    // the user would.
                    d.Get<DmsComboBox>("Cmb_Language").SelectedValue = "ENG";
                    d.Get<DmsButton>("Btn_Set").PerformClick();
                }))
                {
                    try
                    {
                        main.Call("menuLanguage_Click", null, EventArgs.Empty);
                        // Reload reads the settings back from their store, so the check sees what
                        // was saved rather than the value still held in memory.
                        Properties.Settings.Default.Reload();

                        Assert.Equal(new[] { "P0003_Language" }, dialogs.Seen);
                        Assert.Equal("ENG", Properties.Settings.Default.AppLanguage);
                        Assert.Empty(messages.Ids);
                    }
                    finally
                    {
                        // The language is reset to empty and saved even when an assertion fails,
                        // so later tests start with the default language.
                        Properties.Settings.Default.AppLanguage = "";
                        Properties.Settings.Default.Save();
                    }
                }
            });
        }

        [Fact]
        public void CustomisedColumnsChangeTheList()
        {
            Ui.Run(() =>
            {
                using (var messages = new MessageWatch())
                using (var main = open("admin"))
                {
                    click(main, "Tree_System", "S0006");
                    // Before any customisation, S0006's list has the G0001K004 column that the
                    // customisation removes.
                    Assert.True(list(main).Columns.Contains("G0001K004"));
                    main.Call("menuSetDisp_Click", null, EventArgs.Empty);
                    Application.DoEvents();
                    // the settings window (its lock is taken in the background) is driven as it opens
                    G0013_DispCustom d = Application.OpenForms.OfType<G0013_DispCustom>().Single();
                    var order = d.Get<FarPoint.Win.Spread.FpSpread>("Spr_Order");
                    // The order list starts with the four columns of the group. listedColumns
                    // later confirms that the server still gives four to another user.
                    Assert.Equal(4, order.ActiveSheet.RowCount);
                    // the second column (図面名称) moves up to the first place, the last one goes
                    order.ActiveSheet.SetActiveCell(1, 0);
                    // If the rows start as K001, K002, K003 and K004, moving row 1 up gives K002,
                    // K001, K003, K004. Deleting the last row then leaves K002, K001, K003, the
                    // order asserted below.
                    d.Call("Btn_Up_Click", null, EventArgs.Empty);
                    order.ActiveSheet.SetActiveCell(order.ActiveSheet.RowCount - 1, 0);
                    d.Call("Btn_Del_Click", null, EventArgs.Empty);
                    d.Call("Btn_Regist_Click", null, EventArgs.Empty);
                    Application.DoEvents();
                    // saved: the window closes
                    bool closed = !Application.OpenForms.OfType<G0013_DispCustom>().Any();
                    if (!closed)
                    {
                        d.Close();
                    }
                    Assert.True(closed);

                    // Clicking the folder again reads the list afresh, now with the saved column
                    // layout.
                    click(main, "Tree_System", "S0006");
                    var sheet = main.Get<FarPoint.Win.Spread.FpSpread>("sprResult").ActiveSheet;
                    // Only bound columns whose field starts with G0001 are kept, so unbound or
                    // system columns do not disturb the order comparison.
                    var fields = Enumerable.Range(0, sheet.ColumnCount).Select(i => sheet.Columns[i].DataField).Where(f => !string.IsNullOrEmpty(f) && f.StartsWith("G0001")).ToList();
                    Assert.Equal(new[] { "G0001K002", "G0001K001", "G0001K003" }, fields);
                    // another user's list keeps every column
                    Assert.Equal(4, listedColumns("S0006"));
                }
            });
        }

        [Fact]
        public void OpensWithTheFolderTreesTheServerHolds()
        {
            Ui.Run(() =>
            {
                // The login and window creation are written out inline here rather than through
                // open, so the MessageWatch exists before authentication and catches any message
                // raised while the window is built.
                Start.Init();
                using (var messages = new MessageWatch())
                {
                    Assert.True(UserInfo.GetInstance().Authenticate("user1", "user1", "JPN", "Program"));
                    using (var main = new G0002_Main())
                    {
                        main.Show();
                        Application.DoEvents();

                        var system = names(main, "Tree_System");
                        Assert.Contains("社内図面", system);
                        Assert.Contains("仕様書", system);
                        // the work-folder tree holds this user's folders only
                        Assert.Single(names(main, "Tree_Temp"), "作業中");
                        Assert.Empty(messages.Ids);
                    }
                }
            });
        }

        [Fact]
        public void ClickOnAFolderListsItsRecordsWithTheColumnsOfItsAttributeGroup()
        {
            Ui.Run(() =>
            {
                using (var messages = new MessageWatch())
                using (var main = open("user1"))
                {
                    click(main, "Tree_System", "S0002");
                    DataTable table = list(main);
                    // the seed records first (other tests may number more into this folder)
                    Assert.Equal(new[] { "DR0000001", "DR0000002" }, table.Rows.Cast<DataRow>().Take(2).Select(r => r["RECORD_ID"].ToString()));
                    // Row 1 is the second seed record, DR0000002. Its G0001K001 field holds the
                    // drawing number DWG-0002.
                    Assert.Equal("DWG-0002", table.Rows[1]["G0001K001"]);
                    // The headers are read from the first column-header row of the spread, one per
                    // sheet column.
                    var headers = Enumerable.Range(0, main.Get<FarPoint.Win.Spread.FpSpread>("sprResult").ActiveSheet.ColumnCount)
                        .Select(i => main.Get<FarPoint.Win.Spread.FpSpread>("sprResult").ActiveSheet.ColumnHeader.Cells[0, i].Text).ToList();
                    Assert.Contains("図面番号", headers);
                    Assert.Contains("社内図面", main.Get<Label>("Lbl_DispFullPath").Text);

                    // another folder: another attribute group, other columns
                    click(main, "Tree_System", "S0003");
                    table = list(main);
                    Assert.Equal("DR0000003", Assert.Single(table.Rows.Cast<DataRow>())["RECORD_ID"]);
                    Assert.Equal("A社", table.Rows[0]["G0002K002"]);
                    // S0003 lists records of another attribute group, so the columns of S0002's
                    // group must be gone after the switch.
                    Assert.False(table.Columns.Contains("G0001K001"));

                    // a shared folder lists the records linked into it
                    click(main, "Tree_Common", "C0001");
                    Assert.Contains("DR0000002", list(main).Rows.Cast<DataRow>().Select(r => r["RECORD_ID"].ToString()));
                    Assert.Empty(messages.Ids);
                }
            });
        }

        [Fact]
        public void KeywordNarrowsTheListAndAnEmptyKeywordIsRefused()
        {
            Ui.Run(() =>
            {
                using (var messages = new MessageWatch())
                using (var main = open("user1"))
                {
                    click(main, "Tree_System", "S0002");
                    // A keyword of spaces only counts as no keyword, and the window refuses it
                    // with E0001 instead of searching.
                    main.Get<TextBox>("Txt_Keyword").Text = "   ";
                    main.Call("Btn_Keyword_Click", null, EventArgs.Empty);
                    Assert.Equal(new[] { "E0001" }, messages.Ids);

                    main.Get<TextBox>("Txt_Keyword").Text = "ブラケット";
                    main.Call("Btn_Keyword_Click", null, EventArgs.Empty);
                    // The keyword matches only the second seed record, so the list narrows to that
                    // one row.
                    Assert.Equal("DR0000002", Assert.Single(list(main).Rows.Cast<DataRow>())["RECORD_ID"]);
                }
            });
        }

        [Fact]
        public void CreatesRenamesAndDeletesWorkFolders()
        {
            Ui.Run(() =>
            {
                string tag = Guid.NewGuid().ToString("N").Substring(0, 6);
                // Yes is the answer to every question the window asks during this test.
                using (var messages = new MessageWatch(DialogResult.Yes))
                using (var main = open("admin"))
                {
                    UcCommonTree tree = main.Get<UcCommonTree>("Tree_Temp");
                    DmsNodeItem parent = node(main, "Tree_Temp", "T0001");
                    var added = new List<DmsNodeItem>();
                    foreach (string name in new[] { "図面A" + tag, "図面B" + tag, "図面A" + tag })
                    {
                        // The node the window adds is taken to be the last child of T0001. The
                        // label edit then names it as if the user had typed the name.
                        main.Call("Tree_AddFolder", parent, EventArgs.Empty);
                        DmsNodeItem fresh = parent.Nodes.OfType<DmsNodeItem>().Last();
                        main.Call("Tree_AfterLabelEdit", tree, new NodeLabelEditEventArgs(fresh, name));
                        added.Add(fresh);
                    }
                    // the third name repeats a sibling's: refused before the server is asked
                    Assert.Equal(new[] { "E0009" }, messages.Ids);
                    // The repeated name is refused before the server is asked, so the third node
                    // never receives a folder id.
                    Assert.True(string.IsNullOrEmpty(added[2].FOLDER_ID));

                    var held = folders("tempFileTreeList");
                    // The server stores one folder with the A name, under T0001, which proves the
                    // duplicate was not saved as a second folder.
                    Assert.Equal("T0001", held.Single(f => f.FOLDER_NAME == "図面A" + tag).PFOLDER_ID);
                    Assert.Single(held, f => f.FOLDER_NAME == "図面B" + tag);

                    // rename the second one
                    main.Call("Tree_AfterLabelEdit", tree, new NodeLabelEditEventArgs(added[1], "図面C" + tag));
                    held = folders("tempFileTreeList");
                    Assert.DoesNotContain(held, f => f.FOLDER_NAME == "図面B" + tag);
                    // The renamed folder keeps its id, so the rename changed the stored folder in
                    // place rather than making a new one.
                    Assert.Equal(added[1].FOLDER_ID, held.Single(f => f.FOLDER_NAME == "図面C" + tag).FOLDER_ID);

                    // delete the first one
                    messages.Ids.Clear();
                    main.Call("Tree_Search_DeleteFolder", added[0], EventArgs.Empty);
                    Assert.Equal(new[] { "I0003" }, messages.Ids);
                    held = folders("tempFileTreeList");
                    Assert.DoesNotContain(held, f => f.FOLDER_NAME == "図面A" + tag);
                    Assert.Contains(held, f => f.FOLDER_NAME == "図面C" + tag);
                }
            });
        }

        [Fact]
        public void DeletesTheChosenRecordsOnlyWhenTheUserConfirms()
        {
            Ui.Run(() =>
            {
                // The first attempt answers No, so the confirmation appears but nothing may be
                // deleted.
                using (var messages = new MessageWatch(DialogResult.No))
                using (var main = open("admin"))
                {
                    click(main, "Tree_System", "S0006");
                    select(main, "DR0000101", "DR0000102");
                    main.Call("menuDelete_Click", null, EventArgs.Empty);
                    Assert.Equal(new[] { "Q0009" }, messages.Ids);
                    Assert.Equal("削除\n削除します。よろしいですか？", messages.Texts.Single());
                    // After the refusal the server still lists the record, which proves the window
                    // stopped before its delete request.
                    Assert.Contains("DR0000101", listed(WebAPIDefine.GetRefreshData, "S0006", "NAIGAI_ZU"));

                    // The same watch now answers Yes, and the same command runs again on the
                    // selection made above.
                    messages.Answer = DialogResult.Yes;
                    messages.Ids.Clear();
                    main.Call("menuDelete_Click", null, EventArgs.Empty);
                    Assert.Equal(new[] { "Q0009", "I0001" }, messages.Ids);
                    var left = listed(WebAPIDefine.GetRefreshData, "S0006", "NAIGAI_ZU");
                    Assert.DoesNotContain("DR0000101", left);
                    Assert.DoesNotContain("DR0000102", left);
                }
            });
        }

        [Fact]
        public void ARecordThatASharedFolderHoldsIsDeletedThereTooAfterTheServerAsks()
        {
            Ui.Run(() =>
            {
                using (var messages = new MessageWatch(DialogResult.Yes))
                using (var main = open("admin"))
                {
                    click(main, "Tree_System", "S0006");
                    select(main, "DR0000105");
                    main.Call("menuDelete_Click", null, EventArgs.Empty);
                    // DR0000105 is also held by a shared folder, so a second question, Q0012,
                    // comes between the confirmation and the success message. It is answered Yes
                    // as well.
                    Assert.Equal(new[] { "Q0009", "Q0012", "I0001" }, messages.Ids);
                    Assert.DoesNotContain("DR0000105", listed(WebAPIDefine.GetRefreshData, "S0006", "NAIGAI_ZU"));
                    // The record is gone from the shared folder C0001 too, not only from its home
                    // folder.
                    Assert.DoesNotContain("DR0000105", listed(WebAPIDefine.GetCommonData, "C0001", "COMMON"));
                }
            });
        }

        [Fact]
        public void RecordsOfAnotherOwnerAreNotDeleted()
        {
            Ui.Run(() =>
            {
                using (var messages = new MessageWatch(DialogResult.Yes))
                using (var main = open("user1"))
                {
                    click(main, "Tree_System", "S0006");
                    select(main, "DR0000106");
                    main.Call("menuDelete_Click", null, EventArgs.Empty);
                    // user1 is asked to confirm like anyone else. The refusal comes afterwards,
                    // because DR0000106 belongs to another owner, so no success message follows.
                    Assert.Equal("Q0009", messages.Ids.First());
                    Assert.DoesNotContain("I0001", messages.Ids);
                    Assert.Contains("DR0000106", listed(WebAPIDefine.GetRefreshData, "S0006", "NAIGAI_ZU"));
                }
            });
        }

        [Fact]
        public void RemovesRecordsFromAWorkFolderOnly()
        {
            Ui.Run(() =>
            {
                using (var messages = new MessageWatch(DialogResult.Yes))
                using (var main = open("admin"))
                {
                    click(main, "Tree_Temp", "T0001");
                    select(main, "DR0000103", "DR0000104");
                    main.Call("menuDelFromWork_Click", null, EventArgs.Empty);
                    Assert.Contains("I0005", messages.Ids);
                    // Work folders are read with GetTodoRirekiData and the TEMP folder type,
                    // unlike system folders, which use GetRefreshData with NAIGAI_ZU.
                    var left = listed(WebAPIDefine.GetTodoRirekiData, "T0001", "TEMP");
                    Assert.DoesNotContain("DR0000103", left);
                    Assert.DoesNotContain("DR0000104", left);
                    // the records themselves stay
                    var home = listed(WebAPIDefine.GetRefreshData, "S0006", "NAIGAI_ZU");
                    Assert.Contains("DR0000103", home);
                    Assert.Contains("DR0000104", home);
                }
            });
        }

        [Fact]
        public void SendsChosenRecordsToAWorkFolderAndRefusesThemThereTwice()
        {
            Ui.Run(() =>
            {
                using (var messages = new MessageWatch())
                using (var watch = new FormWatch())
                using (var main = open("user1"))
                {
                    // The flag makes only the first opening of the dialog try the tree's root, so
                    // the refusal happens once and later openings go straight to T0002.
                    bool wrongFirst = true;
                    watch.On<G0002_Dialog>(d =>
                    {
                        UcCommonTree tree = d.Get<UcCommonTree>("Tree_Temp");
                        if (wrongFirst)
                        {
                            // the tree's own root is no folder to send to
                            tree.TreeControl.SelectedNode = tree.TreeControl.Nodes[0];
                            d.Call("Btn_Regist_Click", null, EventArgs.Empty);
                            wrongFirst = false;
                        }
                        tree.TreeControl.SelectedNode = node(d, "Tree_Temp", "T0002");
                        d.Call("Btn_Regist_Click", null, EventArgs.Empty);
                        // A refused send keeps the dialog open. It is closed here so the menu call
                        // can return.
                        if (d.Visible)
                        {
                            d.Close();
                        }
                    });
                    click(main, "Tree_System", "S0006");
                    select(main, "DR0000106", "DR0000107");
                    main.Call("menuSendToWork_Click", null, EventArgs.Empty);
                    // The root gives E0041 and keeps the dialog, and the retry on T0002 succeeds
                    // with I0001 during the same opening.
                    Assert.Equal(new[] { "E0041", "I0001" }, messages.Ids);
                    var held = listed(WebAPIDefine.GetTodoRirekiData, "T0002", "TEMP");
                    Assert.Contains("DR0000106", held);
                    Assert.Contains("DR0000107", held);

                    // sent again: already there, the dialog stays and nothing is added
                    messages.Ids.Clear();
                    main.Call("menuSendToWork_Click", null, EventArgs.Empty);
                    Assert.DoesNotContain("I0001", messages.Ids);
                    // each refusal reads as E0003 takes it: the process, then why
                    Assert.Contains("治具カバー (E0003) 登録の処理でエラーが発生しました。治具カバーが重複しています。", messages.Texts.Last());
                    // Each of the two records appears once in T0002, so the repeated send added no
                    // second links.
                    Assert.Equal(2, listed(WebAPIDefine.GetTodoRirekiData, "T0002", "TEMP").Count(id => id == "DR0000106" || id == "DR0000107"));
                }
            });
        }

        [Fact]
        public void SendsChosenRecordsToASharedFolder()
        {
            Ui.Run(() =>
            {
                using (var messages = new MessageWatch())
                using (var watch = new FormWatch())
                using (var main = open("admin"))
                {
                    watch.On<G0002_Dialog>(d =>
                    {
                        // the dialog lists the shared folders
                        TreeView tree = d.Get<UcCommonTree>("Tree_Temp").TreeControl;
                        // Every node of this tree is cast to DmsNodeItem, so any plain node there
                        // would make the cast throw. FirstOrDefault leaves no selection when C0001
                        // is absent.
                        tree.SelectedNode = all(tree.Nodes).FirstOrDefault(n => ((DmsNodeItem)n).FOLDER_ID == "C0001");
                        d.Call("Btn_Regist_Click", null, EventArgs.Empty);
                        if (d.Visible)
                        {
                            d.Close();
                        }
                    });
                    click(main, "Tree_System", "S0002");
                    select(main, "DR0000001");
                    main.Call("menuSendToCommon_Click", null, EventArgs.Empty);
                    Assert.Contains("I0001", messages.Ids);
                    Assert.Contains("DR0000001", listed(WebAPIDefine.GetCommonData, "C0001", "COMMON"));
                }
            });
        }

        /// <summary>Files on disk with unique names (as the user picks them in the file manager), each with its own text.</summary>
        private static List<string> files(string tag, params string[] names)
        {
            // One directory per tag keeps the files of concurrent or repeated runs apart.
            string dir = Path.Combine(Path.GetTempPath(), "dm-drop-" + tag);
            Directory.CreateDirectory(dir);
            var paths = new List<string>();
            foreach (string name in names)
            {
                string path = Path.Combine(dir, name + tag + ".dxf");
                // Each file is a minimal DXF text with one 999 comment line holding its own name
                // and tag, so no two files share their content.
                File.WriteAllText(path, "0\nSECTION\n2\nENTITIES\n999\n" + name + tag + "\n0\nENDSEC\n0\nEOF\n");
                paths.Add(path);
            }
            return paths;
        }

        /// <summary>
        /// A drag over a tree's node and the drop there, as the form receives them: DragOver at the node's
        /// place on the screen (it remembers the node), then DragDrop. Returns the effect DragOver allowed.
        /// </summary>
        private static DragDropEffects drop(object form, string tree, DmsNodeItem target, IDataObject data)
        {
            // DmsNodeItem nodes need valid Bounds. EnsureVisible and DoEvents lay the target out
            // before its point is taken.
            UcCommonTree control = form.Get<UcCommonTree>(tree);
            target.EnsureVisible();
            Application.DoEvents();
            // DragEventArgs carries screen coordinates, so the node's client point is converted to
            // screen coordinates through the tree control. The DragOver handler resolves the
            // target node from that point.
            var at = control.PointToScreen(new System.Drawing.Point(target.Bounds.Left + 4, target.Bounds.Top + target.Bounds.Height / 2));
            var over = new DragEventArgs(data, 0, at.X, at.Y, DragDropEffects.All, DragDropEffects.None);
            form.Call(tree + "_DragOver", control, over);
            // The effect DragOver chose is passed into the drop, as the system would pass it, so a
            // refused hover reaches DragDrop as None.
            form.Call(tree + "_DragDrop", control, new DragEventArgs(data, 0, at.X, at.Y, DragDropEffects.All, over.Effect));
            Application.DoEvents();
            return over.Effect;
        }

        /// <summary>What a folder now lists on the server: RECORD_ID, FILE_NAME, FILE_SIZE of each row.</summary>
        private static DataTable rows(string webApi, string folderId, string folderType)
        {
            using (var req = new DmsWebRequest(UserInfo.GetInstance(), "Program"))
            {
                req.WebAPI = webApi;
                req.SetParams("Folder_Id", folderId);
                req.SetParams("Folder_Type", folderType);
                Assert.True(req.DoPostAsync(false, "").Result);
                return req.DeserializeObject<DataTable>("ResultList");
            }
        }

        /// <summary>Records of the user's own, made by uploading files into the editing folder T0102 (admin's),
        /// as the editing-folder drop does; their record ids.</summary>
        private static List<string> ownRecords(string tag, params string[] names)
        {
            List<string> paths = files(tag, names);
            using (var req = new DmsWebRequest(UserInfo.GetInstance(), "Program"))
            {
                req.WebAPI = WebAPIDefine.FileUpload;
                // This process id is the one the editing-folder drop uses, so the uploaded files
                // become records in T0102, which admin owns.
                req.ProcId = ProcDefine.編集中の図面に追加;
                req.SetParams("Folder", new DmsNodeItem { FOLDER_ID = "T0102", FOLDER_TYPE = DrawingManagementCommon.Const.DmsCommonConstValue.FOLDER_TYPE.編集中 }.getData());
                Assert.True(req.FileuploadAsync(paths, false).Result);
                // Any file the server turned away would appear in ErrorFiles. The list must be
                // empty so every path maps to a record below.
                Assert.Empty(req.DeserializeObject<List<DrawingManagementCommon.Files.DmsRecordFile>>("ErrorFiles"));
            }
            DataTable table = rows(WebAPIDefine.GetTodoRirekiData, "T0102", "TEMP");
            // Each path is matched to its record by file name. Single throws if a name is listed
            // twice or not at all, and the unique tag makes exactly one match expected.
            return paths.Select(p => table.Select("FILE_NAME = '" + Path.GetFileName(p) + "'").Single()["RECORD_ID"].ToString()).ToList();
        }

        [Fact]
        public void FilesDroppedOnAnImportFolderBecomeItsRecords()
        {
            Ui.Run(() =>
            {
                string tag = Guid.NewGuid().ToString("N").Substring(0, 6);
                List<string> paths = files(tag, "ベース", "カバー");
                // This path is never created. It is placed between the two real files to show that
                // one missing file does not stop the others.
                string missing = Path.Combine(Path.GetTempPath(), "dm-none-" + tag + ".dxf");
                using (var messages = new MessageWatch())
                using (var main = open("admin"))
                {
                    DmsNodeItem import = node(main, "Tree_Temp", "T0101");
                    var effect = drop(main, "Tree_Temp", import, new DataObject(DataFormats.FileDrop, new[] { paths[0], missing, paths[1] }));
                    Assert.Equal(DragDropEffects.All, effect);
                    // the file that is not there is named and left out; the others are registered
                    Assert.Equal(new[] { "E0099", "I0001" }, messages.Ids);
                    DataTable held = rows(WebAPIDefine.GetTodoRirekiData, "T0101", "TEMP");
                    foreach (string path in paths)
                    {
                        DataRow row = held.Select("FILE_NAME = '" + Path.GetFileName(path) + "'").Single();
                        // The server's stored size for each file equals its length on disk, so the
                        // whole content was uploaded.
                        Assert.Equal(new FileInfo(path).Length.ToString(), row["FILE_SIZE"].ToString());
                    }

                    // the same file again: the folder already holds that name
                    messages.Ids.Clear();
                    drop(main, "Tree_Temp", import, new DataObject(DataFormats.FileDrop, new[] { paths[0] }));
                    Assert.Equal(new[] { "E0003" }, messages.Ids);
                    Assert.Contains(Path.GetFileName(paths[0]), messages.Texts.Last());
                    // After the second drop the folder still holds exactly one row with that file
                    // name.
                    Assert.Single(rows(WebAPIDefine.GetTodoRirekiData, "T0101", "TEMP").Select("FILE_NAME = '" + Path.GetFileName(paths[0]) + "'"));
                }
            });
        }

        [Fact]
        public void RecordsDraggedFromTheListOntoAnImportFolderAreRegisteredThere()
        {
            Ui.Run(() =>
            {
                string tag = Guid.NewGuid().ToString("N").Substring(0, 6);
                using (var messages = new MessageWatch())
                using (var main = open("admin"))
                {
                    List<string> ids = ownRecords(tag, "ブロック", "ピン");
                    click(main, "Tree_Temp", "T0102");
                    select(main, ids.ToArray());
                    // the list hands over the chosen record ids when it starts the drag
                    var effect = drop(main, "Tree_Temp", node(main, "Tree_Temp", "T0101"), new DataObject(new List<string>(ids)));
                    Assert.Equal(DragDropEffects.All, effect);
                    Assert.Equal(new[] { "I0001" }, messages.Ids);
                    var held = listed(WebAPIDefine.GetTodoRirekiData, "T0101", "TEMP");
                    Assert.Contains(ids[0], held);
                    Assert.Contains(ids[1], held);

                    // a work folder is no import folder: the drop is refused while hovering and nothing happens
                    messages.Ids.Clear();
                    // DragOver refuses a work folder, so DragDrop receives None and must do
                    // nothing. No message appears and the records are not added.
                    Assert.Equal(DragDropEffects.None, drop(main, "Tree_Temp", node(main, "Tree_Temp", "T0001"), new DataObject(new List<string>(ids))));
                    Assert.Empty(messages.Ids);
                    Assert.DoesNotContain(ids[0], listed(WebAPIDefine.GetTodoRirekiData, "T0001", "TEMP"));
                }
            });
        }

        [Fact]
        public void FilesDroppedOnTheEditingFolderListAreAddedToIt()
        {
            Ui.Run(() =>
            {
                string tag = Guid.NewGuid().ToString("N").Substring(0, 6);
                List<string> paths = files(tag, "フレーム", "ステー");
                using (var messages = new MessageWatch())
                using (var main = open("admin"))
                {
                    click(main, "Tree_Temp", "T0102");
                    var spread = main.Get<FarPoint.Win.Spread.FpSpread>("sprResult");
                    // a folder among the files is not sent
                    var data = new DataObject(DataFormats.FileDrop, new[] { paths[0], Path.GetDirectoryName(paths[0]), paths[1] });
                    var over = new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
                    // The spread handlers are called with point (0, 0), because a drop onto the
                    // list does not depend on the mouse position.
                    main.Call("sprResult_DragOver", spread, over);
                    Assert.Equal(DragDropEffects.All, over.Effect);
                    main.Call("sprResult_DragDrop", spread, new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, over.Effect));
                    Assert.Equal(new[] { "I0001" }, messages.Ids);
                    // the list of the editing folder is read again and shows them
                    Ui.Pump(() => paths.All(p => list(main).Select("FILE_NAME = '" + Path.GetFileName(p) + "'").Length == 1));
                    foreach (string path in paths)
                    {
                        Assert.Single(list(main).Select("FILE_NAME = '" + Path.GetFileName(path) + "'"));
                        Assert.Single(rows(WebAPIDefine.GetTodoRirekiData, "T0102", "TEMP").Select("FILE_NAME = '" + Path.GetFileName(path) + "'"));
                    }

                    // dropped twice: the name is already there
                    messages.Ids.Clear();
                    // This drop calls DragDrop directly with All as the effect, skipping the hover
                    // check, because only the duplicate name is being tested.
                    main.Call("sprResult_DragDrop", spread, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { paths[1] }), 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
                    Assert.Equal(new[] { "E0003" }, messages.Ids);
                    Assert.Single(rows(WebAPIDefine.GetTodoRirekiData, "T0102", "TEMP").Select("FILE_NAME = '" + Path.GetFileName(paths[1]) + "'"));
                }
            });
        }

        [Fact]
        public void RecordsDroppedOnAMyFolderLinkAreLinkedIntoIt()
        {
            Ui.Run(() =>
            {
                string tag = Guid.NewGuid().ToString("N").Substring(0, 6);
                using (var messages = new MessageWatch())
                using (var main = open("admin"))
                {
                    List<string> ids = ownRecords(tag, "ハンドル", "ノブ");
                    click(main, "Tree_Temp", "T0102");
                    select(main, ids.ToArray());
                    // The shared-folder tab is selected first so its tree is drawn and its nodes
                    // get real bounds for the drop.
                    main.Get<TabControl>("tabs2").SelectedTab = main.Get<TabPage>("tabCommon");
                    Application.DoEvents();
                    var effect = drop(main, "Tree_Common", node(main, "Tree_Common", "C0101"), new DataObject(new List<string>(ids)));
                    Assert.Equal(DragDropEffects.All, effect);
                    Assert.Equal(new[] { "I0001" }, messages.Ids);
                    var held = listed(WebAPIDefine.GetCommonData, "C0101", "COMMON");
                    Assert.Contains(ids[0], held);
                    Assert.Contains(ids[1], held);

                    // dropped there again: each record is already linked, nothing is added
                    messages.Ids.Clear();
                    drop(main, "Tree_Common", node(main, "Tree_Common", "C0101"), new DataObject(new List<string>(ids)));
                    Assert.Equal(new[] { "E0003" }, messages.Ids);
                    // Each record still appears once in C0101, so the repeated drop added no
                    // duplicate links.
                    Assert.Equal(2, listed(WebAPIDefine.GetCommonData, "C0101", "COMMON").Count(id => ids.Contains(id)));

                    // a shared folder that is no my-folder link takes no drop
                    messages.Ids.Clear();
                    // C0001 is a shared folder but not a my-folder link. The hover refuses it, and
                    // nothing reaches the server.
                    Assert.Equal(DragDropEffects.None, drop(main, "Tree_Common", node(main, "Tree_Common", "C0001"), new DataObject(new List<string>(ids))));
                    Assert.Empty(messages.Ids);
                    Assert.DoesNotContain(ids[0], listed(WebAPIDefine.GetCommonData, "C0001", "COMMON"));
                }
            });
        }

        /// <summary>
        /// The thumbnail settings the program's start-up makes (Program.cs): the display limit, the image address
        /// of the server and the Digest credentials DOWNLOAD_OPTIONS hands out (another password when one is given).
        /// </summary>
        private static void thumbnailClient(string password = null)
        {
            using (var req = new DmsWebRequest(UserInfo.GetInstance(), "Program"))
            {
                req.WebAPI = WebAPIDefine.DOWNLOAD_OPTIONS;
                Assert.True(req.DoPostAsync(false, "").Result);
                // The display limit is read from the systems object under the enum member's name.
                SystemVariable.ThumbnailDisplayLimitCount = (int)req.ResJson["systems"][TBM_SYSTEM.THUMBNAIL_DISPLAY_LIMIT_COUNT.ToString()];
                SystemVariable.ThumbnailUserId = req.ResJson["thumbnailcertification"]["USERID"].ToString();
                // Passing a password replaces the one the server gave.
                // WithoutTheThumbnailPasswordTheImagesShowTheErrorImage uses this to force a
                // failed Digest login.
                SystemVariable.ThumbnailPassword = password ?? req.ResJson["thumbnailcertification"]["PASSWORD"].ToString();
            }
            // The image address is the configured WebAPI server followed by /img/, over plain
            // HTTP.
            SystemVariable.ThumbnailUri = "http://" + Properties.Settings.Default.WebAPI_Server + "/img/";
            CredentialCache cc = new CredentialCache();
            // The credentials are registered for that address prefix and for the Digest scheme
            // only.
            cc.Add(new Uri(SystemVariable.ThumbnailUri), "Digest", new NetworkCredential(SystemVariable.ThumbnailUserId, SystemVariable.ThumbnailPassword));
            // Mono 6.8's own HttpClientHandler (SocketsHttpHandler) fails on the Digest answer (InvalidProgramException
            // in AuthenticationHelper.ComputeHash); the HttpWebRequest-based handler answers it
            var handler = (HttpClientHandler)Activator.CreateInstance(Type.GetType("System.Net.Http.WebRequestHandler, System.Net.Http.WebRequest, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", true));
            handler.Credentials = cc;
            // The client is stored in the shared SystemVariable, replacing whatever client an
            // earlier test left there.
            SystemVariable.ThumbnailClient = new HttpClient(handler);
        }

        /// <summary>A pixel near the corner of the image a record has in one of the image views.</summary>
        private static System.Drawing.Color corner(G0002_Main main, string view, string images, string recordId)
        {
            // The view item is found by its second subitem, which holds the record id. The item's
            // ImageIndex then selects its picture in the matching image list.
            ListViewItem item = main.Get<ListView>(view).Items.Cast<ListViewItem>().First(i => i.SubItems.Count > 1 && i.SubItems[1].Text == recordId);
            // The picture is copied into a new Bitmap so the pixel can be read. The copy is
            // disposed after the read.
            using (var image = new System.Drawing.Bitmap(main.Get<ImageList>(images).Images[item.ImageIndex]))
            {
                // Pixel (2, 2) sits just inside the corner, away from any text or content drawn in
                // the middle of a thumbnail.
                return image.GetPixel(2, 2);
            }
        }

        /// <summary>The colour a pixel leans to ("red", "green", "blue"; "" for grey, white or black), as the
        /// image lists keep their images in fewer colours.</summary>
        private static string tint(System.Drawing.Color c)
        {
            // A colour counts as a tint only when one channel exceeds both others by more than 40.
            // For example, (200, 100, 90) gives red, because 200 > 140 and 200 > 130. A grey such
            // as (120, 120, 120) gives "".
            return c.R > c.G + 40 && c.R > c.B + 40 ? "red" : c.G > c.R + 40 && c.G > c.B + 40 ? "green" : c.B > c.R + 40 && c.B > c.G + 40 ? "blue" : "";
        }

        /// <summary>Switches the list to an image mode and waits for its thumbnails.</summary>
        private static void showImages(G0002_Main main, string menu)
        {
            main.Call(menu, null, EventArgs.Empty);
            // The wait ends when the time stamp of the thumbnails built equals the time stamp of
            // the data last read, that is, when the images belong to the list now shown.
            Ui.Pump(() => main.Get<string>("thumbnailDataTime") == main.Get<string>("dataGetTime"));
        }

        [Fact]
        public void ImageModesShowTheThumbnailsTheServerServes()
        {
            Ui.Run(() =>
            {
                using (var messages = new MessageWatch())
                using (var main = open("user1"))
                {
                    thumbnailClient();
                    click(main, "Tree_System", "S0002");
                    showImages(main, "menuImageL_Click");
                    var large = main.Get<ListView>("listViewL");
                    var results = main.Get<Control>("Pnl_Result").Controls;
                    // Index 0 in a Controls collection is the front of the z-order, so the
                    // large-image view is the view shown on top of the result panel.
                    Assert.Equal(0, results.GetChildIndex(large));
                    // The view has one item per listed record, neither more nor fewer.
                    Assert.Equal(list(main).Rows.Count, large.Items.Count);
                    Assert.Contains("フレーム組立図", large.Items.Cast<ListViewItem>().Select(i => i.Text));
                    // the seed thumbnails of the two records: a blue and a red one
                    Assert.Equal("blue", tint(corner(main, "listViewL", "prvtImageListL", "DR0000001")));
                    Assert.Equal("red", tint(corner(main, "listViewL", "prvtImageListL", "DR0000002")));

                    // small images: the same thumbnails in the small view
                    main.Call("menuImageS_Click", null, EventArgs.Empty);
                    Assert.Equal(0, results.GetChildIndex(main.Get<ListView>("listViewS")));
                    Assert.Equal("blue", tint(corner(main, "listViewS", "prvtImageListS", "DR0000001")));
                    // The small-images menu item is checked, so the menu reflects the mode now in
                    // use.
                    Assert.Equal(CheckState.Checked, main.Get<ToolStripMenuItem>("menuImageS").CheckState);

                    // another folder is shown in the image mode the user chose
                    click(main, "Tree_System", "S0003");
                    // The image mode persists across folders. After clicking S0003 the test waits
                    // for its thumbnails before reading them.
                    Ui.Pump(() => main.Get<string>("thumbnailDataTime") == main.Get<string>("dataGetTime"));
                    Assert.Equal("green", tint(corner(main, "listViewS", "prvtImageListS", "DR0000003")));

                    // back to the list
                    main.Call("menuList_Click", null, EventArgs.Empty);
                    // Going back to the list brings the spread to the front of the panel again.
                    Assert.Equal(0, results.GetChildIndex(main.Get<Control>("sprResult")));
                    Assert.Equal(CheckState.Checked, main.Get<ToolStripMenuItem>("menuList").CheckState);
                    Assert.Empty(messages.Ids);
                }
            });
        }

        [Fact]
        public void WithoutTheThumbnailPasswordTheImagesShowTheErrorImage()
        {
            Ui.Run(() =>
            {
                using (var messages = new MessageWatch())
                using (var main = open("user1"))
                {
                    thumbnailClient("wrong");
                    click(main, "Tree_System", "S0002");
                    showImages(main, "menuImageM_Click");
                    // A failed Digest login still yields one item per record. Only the images
                    // differ.
                    Assert.Equal(list(main).Rows.Count, main.Get<ListView>("listViewM").Items.Count);
                    // The corner pixel leans to no colour, so the seeded coloured thumbnail was
                    // replaced by the error image.
                    Assert.Equal("", tint(corner(main, "listViewM", "prvtImageListM", "DR0000001")));
                    Assert.Empty(messages.Ids);
                }
            });
        }

        [Fact]
        public void ImagesOfTheLastOfSeveralQuickRefreshesAreShown()
        {
            Ui.Run(() =>
            {
                using (var messages = new MessageWatch())
                using (var main = open("user1"))
                {
                    thumbnailClient();
                    click(main, "Tree_System", "S0002");
                    showImages(main, "menuImageL_Click");
                    // 最新に更新 three times in a row, while the first build still downloads its images
                    for (int i = 0; i < 3; i++)
                    {
                        // The three refreshes are started back to back, without waiting in
                        // between, so builds overlap.
                        main.Call("menuRefresh_Click", null, EventArgs.Empty);
                    }
                    var queue = main.Get<Queue<DateTime>>("prvtImageViewQueue");
                    // Each refresh places an entry in prvtImageViewQueue. The queue empties once
                    // every build has finished, and the last build must leave one item per listed
                    // row.
                    Ui.Pump(() => queue.Count == 0);
                    Assert.Empty(queue);
                    Assert.Equal(list(main).Rows.Count, main.Get<ListView>("listViewL").Items.Count);
                }
            });
        }

        [Fact]
        public void GivesTheLinkUrlsOfARecord()
        {
            Ui.Run(() =>
            {
                using (var messages = new MessageWatch())
                using (var main = open("user1"))
                {
                    Assert.Equal("dms://record/DR0000002", main.Call("getNewFileInformation", "DR0000002", true));
                    Assert.Equal("dms://document/DWG-0002", main.Call("getNewFileInformation", "DR0000002", false));
                    // a record not numbered yet has no document-number URL
                    Assert.Equal("", main.Call("getNewFileInformation", "DR0000003", false));
                    // a record that is not there: no URL
                    Assert.Equal("", main.Call("getNewFileInformation", "DR9999999", true));
                }
            });
        }

        /// <summary>A search folder of the user's own, made as the search tree makes one (AddFolder under the user's root).</summary>
        private static string searchFolder(string name)
        {
            using (var req = new DmsWebRequest(UserInfo.GetInstance(), "Program"))
            {
                req.WebAPI = CustomWebAPI.AddFolder;
                // PFOLDER_ID "0" places the folder directly under the user's root, owned by the
                // current user, as a search folder.
                req.SetParams("Folder", new DmsNodeItem { FOLDER_ID = "", PFOLDER_ID = "0", FOLDER_NAME = name, FOLDER_OWNER = UserInfo.GetInstance().UserId,
                    FOLDER_TYPE = DrawingManagementCommon.Const.DmsCommonConstValue.FOLDER_TYPE.SEARCH_FOLDER }.getData());
                Assert.True(req.DoPostAsync(false, "").Result);
                // An empty message id is what the server returns when the call succeeded.
                Assert.Equal("", req.ResMessageId);
                return req.DeserializeObject<string>("NewFolder_Id");
            }
        }

        [Fact]
        public void OpensTheMailNoticeSettingOfASearchFolderOnlyWhileTheFolderIsThere()
        {
            Ui.Run(() =>
            {
                string tag = Guid.NewGuid().ToString("N").Substring(0, 6);
                Start.Login("admin");
                // The folder is made before the window opens, so the window's search tree already
                // contains it.
                string gone = searchFolder("通知" + tag);
                using (var messages = new MessageWatch())
                using (var watch = new FormWatch())
                using (var main = open("admin"))
                {
                    var opened = new List<string>();
                    watch.On<G0020_MailNoticeSetting>(d =>
                    {
                        opened.Add(d.prmFolderId);
                        d.Close();
                    });
                    // F0001 is a seed saved search. Its settings window must receive that folder's
                    // id.
                    main.Call("Tree_OpenMailNoticeSetting", node(main, "Tree_Search", "F0001"), EventArgs.Empty);
                    Ui.Pump(() => opened.Count > 0);
                    Assert.Equal(new[] { "F0001" }, opened);

                    // the other folder is deleted meanwhile (from another window): the server says so, nothing opens
                    DmsNodeItem stale = node(main, "Tree_Search", gone);
                    using (var req = new DmsWebRequest(UserInfo.GetInstance(), "Program"))
                    {
                        req.WebAPI = WebAPIDefine.FolderDelete;
                        req.SetParams("Folder", stale.getData());
                        // The folder is deleted through the server directly, while the window's
                        // tree still shows the old node.
                        Assert.True(req.DoPostAsync(false, "").Result);
                    }
                    main.Call("Tree_OpenMailNoticeSetting", stale, EventArgs.Empty);
                    Ui.Pump(() => messages.Ids.Count > 0, 2000);
                    // The server's E0112 is shown, and the count of opened windows stays at one.
                    Assert.Equal(new[] { "E0112" }, messages.Ids);
                    Assert.Single(opened);
                }
            });
        }

        /// <summary>The temporary search-result folder a search of the user makes (SearchByToroku); its id.</summary>
        private static string searchResult(string user)
        {
            using (var req = new DmsWebRequest(UserInfo.GetInstance(), "Program"))
            {
                // The user is set on the request, so this search result belongs to the given user
                // regardless of who is logged in.
                req.UserId = user;
                req.WebAPI = WebAPIDefine.SearchByToroku;
                req.ProcId = ProcDefine.SearchByToroku;
                req.SetParams("F_105", "G0001");
                req.SetParams("F_101", "");
                req.SetParams("BEF_PFOLDER_ID", "");
                req.SetParams("COPY_FLG", "0");
                Assert.True(req.DoPostAsync(false, "").Result);
                // The id of the first folder in ResultFolder is taken as the temporary result
                // folder.
                return req.DeserializeObject<List<DmsNode>>("ResultFolder")[0].FOLDER_ID;
            }
        }

        /// <summary>The message the server answers a list call of a search folder with, for a user.</summary>
        private static string listAnswer(string user, string folderId)
        {
            using (var req = new DmsWebRequest(UserInfo.GetInstance(), "Program"))
            {
                req.UserId = user;
                req.WebAPI = WebAPIDefine.GetFilterData;
                req.SetParams("Folder_Id", folderId);
                req.SetParams("Folder_Type", "FILTER_ITEM");
                Assert.True(req.DoPostAsync(false, "").Result);
                // An empty message id means the folder is still readable for that user. E0009
                // means it is gone.
                return req.ResMessageId;
            }
        }

        [Fact]
        public void ClosingTheMainWindowClearsTheUsersTemporarySearchResults()
        {
            Ui.Run(() =>
            {
                using (var messages = new MessageWatch(DialogResult.Yes))
                {
                    // The window is not placed in a using block, because Close may already dispose
                    // it. The Dispose at the end is harmless on a disposed form.
                    G0002_Main main = open("admin");
                    string mine = searchResult("admin");
                    string theirs = searchResult("user1");
                    Assert.Equal("", listAnswer("admin", mine));
                    // Yes answers any question raised on closing, so the close goes through.
                    main.Close();
                    // The window may clear the results after Close returns, so the test waits
                    // until the server answers E0009 for admin's folder.
                    Ui.Pump(() => listAnswer("admin", mine) == "E0009");
                    Assert.True(main.IsDisposed || !main.Visible);
                    Assert.Equal("E0009", listAnswer("admin", mine));
                    // another user's results stay
                    Assert.Equal("", listAnswer("user1", theirs));
                    main.Dispose();
                }
            });
        }

        [Fact]
        public void ClosingTheMainWindowEmptiesTheWorkFolderBeforeItHasClosed()
        {
            Ui.Run(() =>
            {
                using (var messages = new MessageWatch(DialogResult.Yes))
                {
                    G0002_Main main = open("admin");
                    // An empty file is placed in the work subfolder of the private data folder
                    // before the close.
                    string held = Path.Combine(SystemVariable.PrivateDataFileFolder, "work", "held.pdf");
                    Directory.CreateDirectory(Path.GetDirectoryName(held));
                    File.WriteAllText(held, "");
                    main.Close();
                    // the program ends as its main window closes: nothing is left to run later
                    Assert.False(File.Exists(held));
                    main.Dispose();
                }
            });
        }

        /// <summary>The text of a node under one of the to-do tree's roots (null when there is none).</summary>
        private static string todo(G0002_Main main, DrawingManagementCommon.Const.DmsCommonConstValue.FOLDER_TYPE root, string folderId)
        {
            // Only the tree's top-level nodes of the given FOLDER_TYPE are searched, and then only
            // their direct children. A deeper node, or an absent one, gives null.
            return main.Get<UcCommonTree>("Tree_Todo").TreeControl.Nodes.OfType<DmsNodeItem>().Where(n => n.FOLDER_TYPE == root)
                .SelectMany(n => n.Nodes.OfType<DmsNodeItem>()).Where(n => n.FOLDER_ID == folderId).Select(n => n.Text).FirstOrDefault();
        }

        [Fact]
        public void TheTimerReadsTheToDoTreeAgainInTheBackground()
        {
            Ui.Run(() =>
            {
                string tag = Guid.NewGuid().ToString("N").Substring(0, 6);
                // The site setting is saved here and restored in the finally block, so later tests
                // see the original interval.
                int interval = SystemVariable.ApprovalRequestUpdateInterval;
                using (var messages = new MessageWatch())
                using (var main = open("admin"))
                {
                    try
                    {
                        var checkout = DrawingManagementCommon.Const.DmsCommonConstValue.FOLDER_TYPE.TODO_CHECKOUT_FILE;
                        // a site that updates the approval list every minute
                        SystemVariable.ApprovalRequestUpdateInterval = 1;
                        string before = todo(main, checkout, "T0102");
                        // drawings added to the editing folder elsewhere (another window): checked out by the user
                        ownRecords(tag, "アーム", "レバー");
                        // The expected caption below carries the number of records the server now
                        // lists in T0102.
                        int held = rows(WebAPIDefine.GetTodoRirekiData, "T0102", "TEMP").Rows.Cast<DataRow>().Count();

                        // the first tick after the user's own reading is left out
                        main.Call("timer_Tick", null, EventArgs.Empty);
                        Assert.Equal(before, todo(main, checkout, "T0102"));
                        // the next one reads the trees again
                        main.Call("timer_Tick", null, EventArgs.Empty);
                        // The second tick reads the trees again. The caption becomes 編集中 followed
                        // by the count in brackets, for example 編集中 (5) when five records are
                        // held.
                        Assert.Equal("編集中 (" + held + ")", todo(main, checkout, "T0102"));

                        // no update interval: the timer stops
                        SystemVariable.ApprovalRequestUpdateInterval = 0;
                        main.Call("timer_Tick", null, EventArgs.Empty);
                        // An interval of 0 disables the timer on the next tick rather than reading
                        // again.
                        Assert.False(main.Get<System.Windows.Forms.Timer>("timer").Enabled);
                        Assert.Empty(messages.Ids);
                    }
                    finally
                    {
                        SystemVariable.ApprovalRequestUpdateInterval = interval;
                    }
                }
            });
        }

        [Fact]
        public void AWorkFoldersSubFolderStaysInTheTreeWhenItIsReadAgain()
        {
            Ui.Run(() =>
            {
                string name = "下位" + Guid.NewGuid().ToString("N").Substring(0, 6);
                using (var messages = new MessageWatch())
                using (var main = open("admin"))
                {
                    DmsNodeItem parent = node(main, "Tree_Temp", "T0001");
                    main.Call("Tree_AddFolder", parent, EventArgs.Empty);
                    // The new folder is named through the same label-edit handler the user
                    // triggers, and it is stored on the server.
                    main.Call("Tree_AfterLabelEdit", main.Get<UcCommonTree>("Tree_Temp"), new NodeLabelEditEventArgs(parent.Nodes.OfType<DmsNodeItem>().Last(), name));
                    // 最新の情報に更新 on the work folder
                    main.Call("Tree_Temp_RefreshControl", parent, EventArgs.Empty);
                    // The node is looked up afresh after the refresh, because the refresh may
                    // rebuild the tree's nodes.
                    Assert.Contains(name, node(main, "Tree_Temp", "T0001").Nodes.Cast<TreeNode>().Select(n => n.Text));
                }
            });
        }

        [Fact]
        public void ASystemFoldersSubFolderIsShownAfterASiblingWithoutSubFolders()
        {
            Ui.Run(() =>
            {
                string tag = Guid.NewGuid().ToString("N").Substring(0, 6);
                Start.Login("admin");
                // The lambda returns the new folder's id, so one call's result can serve as the
                // parent of the next.
                Func<string, string, string> add = (parent, name) =>
                {
                    using (var req = new DmsWebRequest(UserInfo.GetInstance(), "Program"))
                    {
                        req.WebAPI = CustomWebAPI.AddFolder;
                        req.SetParams("Folder", new DmsNodeItem { FOLDER_ID = "", PFOLDER_ID = parent, FOLDER_NAME = name,
                            FOLDER_TYPE = DrawingManagementCommon.Const.DmsCommonConstValue.FOLDER_TYPE.SYSTEM_SUB_FOLDER }.getData());
                        Assert.True(req.DoPostAsync(false, "").Result);
                        return req.DeserializeObject<string>("NewFolder_Id");
                    }
                };
                // under 文書 (S0004): a folder without sub-folders, then one with a sub-folder
                add("S0004", "空" + tag);
                // The inner call creates the parent, and its id becomes the parent of the child,
                // giving a folder with a sub-folder after the empty sibling.
                add(add("S0004", "親" + tag), "子" + tag);
                using (var messages = new MessageWatch())
                using (var main = open("admin"))
                {
                    // The window is opened after the folders exist, so its first build of the
                    // system tree must include the nested child.
                    Assert.Contains("子" + tag, names(main, "Tree_System"));
                }
            });
        }

        [Fact]
        public void ARightClickBelowTheLastFolderOfATreeChangesNothing()
        {
            Ui.Run(() =>
            {
                using (var messages = new MessageWatch())
                using (var main = open("user1"))
                {
                    var tree = main.Get<UcCommonTree>("Tree_System");
                    // Collapsing every node leaves empty space at the bottom of the tree.
                    // GetNodeAt confirms that the chosen point holds no node.
                    tree.TreeControl.CollapseAll();
                    TreeNode selected = tree.TreeControl.SelectedNode;
                    var below = new System.Drawing.Point(5, tree.TreeControl.ClientSize.Height - 2);
                    Assert.Null(tree.TreeControl.GetNodeAt(below));
                    // The tree control's own MouseClick handler is invoked with a right click at
                    // that empty point. The selection must stay the same node.
                    tree.Call("MouseClick", tree.TreeControl, new MouseEventArgs(MouseButtons.Right, 1, below.X, below.Y, 0));
                    Assert.Same(selected, tree.TreeControl.SelectedNode);
                }
            });
        }

        [Fact]
        public void TheFileMenuOffersRemovingFromTheWorkOrSharedFolderListed()
        {
            Ui.Run(() =>
            {
                using (var messages = new MessageWatch())
                using (var main = open("admin"))
                {
                    click(main, "Tree_Temp", "T0001");
                    select(main, "DR0000001");
                    openMenu(main, "menuFile");
                    Assert.True(offered(main, "menuDelFromWork"));
                    // Only the removal command matching the kind of folder listed is available.
                    // The other one is hidden, not merely disabled.
                    Assert.False(main.Get<ToolStripMenuItem>("menuDelFromCommon").Available);

                    click(main, "Tree_Common", "C0001");
                    select(main, "DR0000002");
                    openMenu(main, "menuFile");
                    Assert.True(offered(main, "menuDelFromCommon"));
                    Assert.False(main.Get<ToolStripMenuItem>("menuDelFromWork").Available);
                }
            });
        }

        [Fact]
        public void CsvAndColumnSettingsAreOfferedForSystemWorkAndSharedFoldersAfterASavedSearch()
        {
            Ui.Run(() =>
            {
                using (var messages = new MessageWatch())
                using (var main = open("admin"))
                {
                    foreach (var folder in new[] { new[] { "Tree_System", "S0003" }, new[] { "Tree_Temp", "T0001" }, new[] { "Tree_Common", "C0001" } })
                    {
                        // a saved search listed before: its notice settings do not stay offered
                        click(main, "Tree_Search", "F0001");
                        click(main, folder[0], folder[1]);
                        openMenu(main, "menuFolder");
                        // The folder id is passed as the assertion's message, so a failure shows
                        // which folder's menu was wrong.
                        Assert.True(offered(main, "menuCsv"), folder[1]);
                        Assert.False(offered(main, "menuMailNoticeSetting"), folder[1]);
                        openMenu(main, "menuDisp");
                        Assert.True(offered(main, "menuSetDisp"), folder[1]);
                    }
                }
            });
        }

        [Fact]
        public void TheFolderMenusNoticeSettingsOpenForTheSavedSearchListed()
        {
            Ui.Run(() =>
            {
                using (var messages = new MessageWatch())
                using (var watch = new FormWatch())
                using (var main = open("admin"))
                {
                    var opened = new List<string>();
                    // On returns the watch, so handlers for both settings windows can be chained.
                    // Each one records the window's kind and folder id, then closes it.
                    watch.On<G0020_MailNoticeSetting>(d => { opened.Add("G0020 " + d.prmFolderId); d.Close(); })
                        .On<G0015_MailSetting>(d => { opened.Add("G0015 " + d.prmFolderId); d.Close(); });
                    click(main, "Tree_Search", "F0001");
                    openMenu(main, "menuFolder");
                    main.Get<ToolStripMenuItem>("menuMailNoticeSetting").PerformClick();
                    Ui.Pump(() => opened.Count == 1);
                    // Each menu command is clicked only after the previous window has closed, so
                    // the recorded order is fixed.
                    main.Get<ToolStripMenuItem>("menuSetNotification").PerformClick();
                    Ui.Pump(() => opened.Count == 2);
                    Assert.Equal(new[] { "G0020 F0001", "G0015 F0001" }, opened);
                }
            });
        }

        [Fact]
        public void FilesDroppedOnASystemFolderAreNumberedInItsAttributeGroup()
        {
            Ui.Run(() =>
            {
                List<string> paths = files(Guid.NewGuid().ToString("N").Substring(0, 6), "ギア");
                using (var messages = new MessageWatch())
                using (var watch = new FormWatch())
                using (var main = open("admin"))
                {
                    var groups = new List<string>();
                    // The numbering window is closed at once. Only the attribute group it was
                    // opened with matters here.
                    watch.On<G0005_SaibanToroku>(d => { groups.Add(d.prmZokuseiGroupId); d.Close(); });
                    drop(main, "Tree_System", node(main, "Tree_System", "S0003"), new DataObject(DataFormats.FileDrop, paths.ToArray()));
                    Ui.Pump(() => groups.Count > 0);
                    // S0003 belongs to attribute group G0002, so a drop there numbers the files in
                    // that group.
                    Assert.Equal(new[] { "G0002" }, groups);
                }
            });
        }

        [Fact]
        public void SavingASharedFolderAsCopiesItsFilesToTheFolderTheUserChooses()
        {
            Ui.Run(() =>
            {
                string dir = Path.Combine(Path.GetTempPath(), "dm-common-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                using (var messages = new MessageWatch())
                using (var dialogs = new FormWatch().SaveAs(Path.Combine(dir, "保存先")))
                using (var main = open("admin"))
                {
                    click(main, "Tree_Common", "C0001");
                    main.Call("Tree_Common_SaveAs", node(main, "Tree_Common", "C0001"), EventArgs.Empty);
                    Ui.Pump(() => messages.Ids.Contains("I0001"));
                    // bracket.pdf is among the files C0001 holds, so it must be among the files
                    // copied out.
                    Assert.Contains("bracket.pdf", Directory.GetFiles(dir).Select(Path.GetFileName));
                }
            });
        }
    }
}
