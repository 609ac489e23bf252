/*
 * UI tests for saving, running, overwriting and copying search conditions, checked both on screen
 * and on the server. Each test logs in as admin, may seed its own search folders, then opens the
 * main window and drives its condition panel, the condition window, the save dialog and the column
 * settings by invoking their handlers through reflection and pumping messages. Server state is
 * read back with the same web API requests the screens use, and condition rows are compared as
 * "item kind value" strings. Shown message ids are collected by a MessageWatch that is cleared
 * once the main window is up.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DrawingManagement.Form;
using DrawingManagement.Tests.Support;
using DrawingManagement.Window;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Node;
using DrawingManagementCommon.Trans;
using FarPoint.Win.Spread;
using Newtonsoft.Json;
using Xunit;

namespace DrawingManagement.Tests
{
    /// <summary>
    /// Search conditions and search folders (G0003_Search, G0003_Regist, the main window's condition panel)
    /// behind the licence check, against the server stand-in.
    /// </summary>
    public class SearchTests
    {
        /// <summary>
        /// Appends a dash and the first six hex digits of a new GUID (format "N" gives 32 digits
        /// without hyphens), e.g. "元" becomes "元-3f9a1c", so name checks on the server do not clash
        /// with folders left by earlier runs.
        /// </summary>
        private static string unique(string name)
        {
            return name + "-" + Guid.NewGuid().ToString("N").Substring(0, 6);
        }

        /// <summary>A private method or handler of a form or control, called as its own code calls it.</summary>
        private static void call(object target, string method, params object[] args)
        {
            // Instance, NonPublic and Public together reach private handlers. A missing name
            // leaves info null and the next line throws NullReferenceException; an overloaded name
            // makes GetMethod throw AmbiguousMatchException.
            MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            // An exception thrown by the handler arrives wrapped in a TargetInvocationException.
            info.Invoke(target, args);
            // Lets messages queued by the handler run before the test reads any state.
            Application.DoEvents();
        }

        /// <summary>Logs in as admin, runs <paramref name="before"/> (seed a test's own data), then opens the main window
        /// as the program does after the login.</summary>
        private static void withMain(Action before, Action<G0002_Main, MessageWatch> body)
        {
            Ui.Run(() =>
            {
                // Runs at the start of every test, before the login and before any seeding.
                Start.Init();
                using (var messages = new MessageWatch())
                {
                    // The test stops here if the login fails, before any folder is seeded under a
                    // missing user.
                    Assert.True(UserInfo.GetInstance().Authenticate("admin", "admin", "JPN", "Program"));
                    // Seeding runs after the login so its posts carry the admin session. It also
                    // runs before the main window is built, and the tests below find the seeded
                    // folders in its search tree without reloading it.
                    before?.Invoke();
                    using (var main = new G0002_Main())
                    {
                        main.Show();
                        Application.DoEvents();
                        // Drops messages raised while the window opened, so a body's assertions
                        // see only its own.
                        messages.Ids.Clear();
                        body(main, messages);
                        // ToList takes a snapshot, because closing a form removes it from
                        // OpenForms while the loop runs. Condition windows still open are closed
                        // before the main window is disposed.
                        foreach (var window in Application.OpenForms.OfType<G0003_Search>().ToList())
                        {
                            window.Close();
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Same as above, with nothing seeded.
        /// </summary>
        private static void withMain(Action<G0002_Main, MessageWatch> body)
        {
            withMain(null, body);
        }

        /// <summary>The node of the main window's search tree that holds a folder (a root: "0" and its owner).</summary>
        private static DmsNodeItem searchNode(G0002_Main main, string folderId, string owner = null)
        {
            // Walks the whole search tree. A null owner matches any owner, but roots all share the
            // id "0", so the owner is what picks out one root. First throws when no node matches.
            return all(main.Get<UcCommonTree>("Tree_Search").TreeControl.Nodes)
                .First(n => n.FOLDER_ID == folderId && (owner == null || n.FOLDER_OWNER == owner));
        }

        /// <summary>
        /// Pre-order walk: each node comes before all of its descendants. Nodes that are not
        /// DmsNodeItem are skipped together with their subtrees.
        /// </summary>
        private static IEnumerable<DmsNodeItem> all(TreeNodeCollection nodes)
        {
            foreach (DmsNodeItem node in nodes.OfType<DmsNodeItem>())
            {
                yield return node;
                foreach (DmsNodeItem child in all(node.Nodes))
                {
                    yield return child;
                }
            }
        }

        /// <summary>A click (clicks 1) or double click (2) on a node's label, through the handler the designer wires to it.</summary>
        private static void click(G0002_Main main, DmsNodeItem node, int clicks = 1)
        {
            // the search tab chosen, the node's parent opened
            main.Get<TabControl>("tabs1").SelectedTab = main.Get<TabPage>("tabFilter");
            // Opens the node's parents and scrolls it into view, so the Bounds read below hold
            // real coordinates. DoEvents lets the layout finish first.
            node.EnsureVisible();
            Application.DoEvents();
            // Leaves the node selected, as a real click does, before the handler runs.
            node.TreeView.SelectedNode = node;
            // Two pixels inside the label's left edge, at half its height. Bounds (40, 60, 80, 16)
            // give (42, 68).
            var at = new System.Drawing.Point(node.Bounds.Left + 2, node.Bounds.Top + node.Bounds.Height / 2);
            var args = new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, clicks, at.X, at.Y);
            // A double click goes to Tree_Search_NodeMouseDoubleClick and anything else to
            // Tree_System_NodeMouseClick. The tree itself is passed as the sender.
            call(main, clicks == 2 ? "Tree_Search_NodeMouseDoubleClick" : "Tree_System_NodeMouseClick", node.TreeView, args);
        }

        /// <summary>Opens a node's context menu and chooses one of its items (by name), as the user does.</summary>
        private static void menu(DmsNodeItem node, string item)
        {
            // The strip is taken from the node, so each node's own menu is used.
            ContextMenuStrip strip = node.ContextMenuStrip;
            // Showing the menu lets its opening handlers decide which items are offered. DoEvents
            // lets them run before Available is read.
            strip.Show(node.TreeView, new System.Drawing.Point(node.Bounds.Left, node.Bounds.Bottom));
            Application.DoEvents();
            // Looks the item up by its Name. A missing name gives null, and the assertion then
            // fails with NullReferenceException.
            ToolStripItem entry = strip.Items[item];
            Assert.True(entry.Available, item + " is not offered");
            // The menu is closed before the item's click handler runs.
            strip.Close();
            entry.PerformClick();
            Application.DoEvents();
        }

        /// <summary>Opens the condition window on a saved search by a double click on it in the main window's search tree.</summary>
        private static G0003_Search openSearch(G0002_Main main, string folderId)
        {
            click(main, searchNode(main, folderId), 2);
            // Returns null when no visible window shows that folder, as happens for a folder
            // deleted on the server. If several match, the most recently opened one is returned.
            return Application.OpenForms.OfType<G0003_Search>().LastOrDefault(f => f.prmFolderId == folderId && f.Visible);
        }

        /// <summary>What the condition grid shows: item, condition kind, value per row.</summary>
        private static List<string> shown(UcSearchCondition condition)
        {
            // Column 0 holds the attribute item, column 1 the condition kind and column 2 the
            // value, as addRow fills them.
            SheetView sheet = condition.Get<FpSpread>("Spr_Joken").ActiveSheet;
            // A null cell concatenates as empty, so a row without a value reads "K002 003 " with a
            // trailing space.
            return Enumerable.Range(0, sheet.RowCount).Select(r => sheet.Cells[r, 0].Value + " " + sheet.Cells[r, 1].Value + " " + sheet.Cells[r, 2].Value).ToList();
        }

        /// <summary>The record ids the main window's result list shows.</summary>
        private static List<string> listed(G0002_Main main)
        {
            // The grid's DataSource is the table of the last search. Each row's RECORD_ID is
            // returned as text.
            var table = (DataTable)main.Get<FpSpread>("sprResult").DataSource;
            return table.Rows.Cast<DataRow>().Select(r => r["RECORD_ID"].ToString()).ToList();
        }

        /// <summary>Adds a condition row: attribute item, condition kind, value (as the user picks them in the grid).</summary>
        private static void addRow(UcSearchCondition condition, string komokuId, string kbn, string value)
        {
            // The new row is appended at the end, so it is always the last row of the sheet.
            condition.Get<DmsButton>("Btn_AddRow").PerformClick();
            FpSpread spread = condition.Get<FpSpread>("Spr_Joken");
            SheetView sheet = spread.ActiveSheet;
            int row = sheet.RowCount - 1;
            sheet.Cells[row, 0].Value = komokuId;
            // The change handler runs after the item is set, as an edit in the grid would raise
            // it. The kind is set only afterwards, so anything the handler puts in column 1
            // survives only when kbn is null.
            call(condition, "Spr_Joken_Change", spread, new ChangeEventArgs(null, row, 0));
            if (kbn != null)
            {
                sheet.Cells[row, 1].Value = kbn;
            }
            sheet.Cells[row, 2].Value = value;
        }

        /// <summary>A call of the screens' own API, as the logged-in user.</summary>
        private static DmsWebRequest post(string webApi, string procId, Dictionary<string, object> values)
        {
            // A fresh request for each call, bound to the logged-in user.
            var req = new DmsWebRequest(UserInfo.GetInstance(), "SearchTests");
            req.WebAPI = webApi;
            req.ProcId = procId;
            foreach (var pair in values)
            {
                req.SetParams(pair.Key, pair.Value);
            }
            // Blocks until the post completes and asserts only that the transport succeeded.
            // Server refusals come back in ResMessageId; the tests read them there, e.g. E0112 for
            // a deleted folder.
            Assert.True(req.DoPostAsync(false, "").Result);
            return req;
        }

        /// <summary>The saved conditions of a search folder as the main window reads them (GetJokenData).</summary>
        private static DataTable conditions(string folderId)
        {
            // The folder id is sent under PROPATY_GROUP_ID.
            var req = post(WebAPIDefine.GetJokenData, ProcDefine.PROC1, new Dictionary<string, object> { { "PROPATY_GROUP_ID", folderId } });
            // Treats a null message id the same as an empty one, so any id at all fails the read.
            Assert.Equal("", req.ResMessageId ?? "");
            return req.DeserializeObject<DataTable>("SearchJokenList");
        }

        private static List<string> values(DataTable rows)
        {
            // Same "item kind value" shape as shown, so grid and server rows compare directly.
            return rows.Rows.Cast<DataRow>().Select(r => r["ZOKUSEI_KOMOKU_ID"] + " " + r["JOKEN_KBN"] + " " + r["JOKEN_VALUE"]).ToList();
        }

        /// <summary>Saves a search folder under the user's root through the save call, for a test of its own.</summary>
        private static DmsNode savedFolder(string name, string komokuId, string kbn, string value)
        {
            // A one-row condition table with string columns: row number "1", group G0001, input
            // type "1".
            var rows = new DataTable();
            foreach (var column in new[] { "ROW_NO", "ZOKUSEI_GROUP_ID", "ZOKUSEI_KOMOKU_ID", "INPUT_TYPE", "JOKEN_KBN", "JOKEN_VALUE" })
            {
                rows.Columns.Add(column);
            }
            rows.Rows.Add("1", "G0001", komokuId, "1", kbn, value);
            // FOLDER_ID "0" with owner admin places the folder directly under the user's own root.
            var req = post(WebAPIDefine.GetSearch, ProcDefine.G0013, new Dictionary<string, object>
            {
                { "SearchJokenList", rows }, { "FOLDER_ID", "0" }, { "FOLDER_OWNER", "admin" }, { "FOLDER_NAME", name },
                { "PRM_PARAM1", "" }, { "PRM_PARAM6", "G0001" }, { "PRM_PARAM2", "" },
            });
            Assert.Equal("", req.ResMessageId ?? "");
            // The first node of ResultFolder is taken as the newly created folder.
            return req.DeserializeObject<List<DmsNode>>("ResultFolder")[0];
        }

        /// <summary>Deletes a search folder on the server, as another session of the user does while this window shows it.</summary>
        private static void deleteElsewhere(string folderId)
        {
            // Only FOLDER_ID is filled on the node sent, and no procedure id is given. Only the
            // transport result is asserted.
            post(WebAPIDefine.FolderDelete, null, new Dictionary<string, object> { { "Folder", new DmsNode { FOLDER_ID = folderId } } });
        }

        [Fact]
        public void MainWindowPanelRunsANewSearchSavesItAndOverwritesIt()
        {
            withMain((main, messages) =>
            {
                var condition = main.Get<UcSearchCondition>("Con_Search");
                string name = unique("パネル");

                // "new" on the own search root: the empty condition form in the panel
                DmsNodeItem root = searchNode(main, "0", "admin");
                click(main, root);
                menu(root, "ContextMenu_AddNew");
                // A new search starts in ADD mode with an empty grid, and overwrite stays disabled
                // because nothing has been saved yet.
                Assert.Equal(DmsCommonConstValue.MODE.ADD, condition.prmDispMode);
                Assert.Empty(shown(condition));
                Assert.False(condition.Get<DmsButton>("Btn_Overwrite").Enabled);

                // two conditions, once one without a value: refused before anything is sent
                addRow(condition, "K004", "001", "組立図");
                addRow(condition, "K002", "003", "");
                condition.Get<DmsButton>("Btn_Search").PerformClick();
                Assert.Equal(new[] { "E0001" }, messages.Ids);
                // No search is recorded as long as the main window's last search folder stays
                // null.
                Assert.Null(main.lastSearchFolder);

                // Row 1 is the second condition, the one left without a value.
                condition.Get<FpSpread>("Spr_Joken").ActiveSheet.Cells[1, 2].Value = "フレーム";
                condition.Get<DmsButton>("Btn_Search").PerformClick();
                // A run search is recorded as a folder whose parent is SEARCH_INIT.
                Assert.Equal("SEARCH_INIT", main.lastSearchFolder.PFOLDER_ID);
                // Of the seeded drawings, DR0000001 matches both conditions and DR0000002 does
                // not.
                Assert.Contains("DR0000001", listed(main));
                Assert.DoesNotContain("DR0000002", listed(main));
                Assert.Equal(new[] { "K004 001 組立図", "K002 003 フレーム" }, shown(condition));

                // saved as a new search folder in the own root: it is listed and its conditions stay in the panel
                messages.Ids.Clear();
                // The dialog opens from the save button, so the handler is registered before the
                // click and stays active for the using block. It picks the admin root, types the
                // name and registers.
                using (new FormWatch().On<G0003_Regist>(dialog =>
                {
                    var tree = dialog.Get<UcCommonTree>("Tree_Search");
                    tree.SelectedNode = tree.TreeControl.Nodes.Cast<DmsNodeItem>().Single(n => n.FOLDER_OWNER == "admin");
                    dialog.Get<DmsTextBox>("Txt_SaveName").Text = name;
                    dialog.Get<DmsButton>("Btn_Regist").PerformClick();
                }))
                {
                    condition.Get<DmsButton>("Btn_SaveAsNew").PerformClick();
                    Application.DoEvents();
                }
                Assert.Equal(new[] { "I0001" }, messages.Ids);
                // Single also asserts that the name appears exactly once in the tree.
                DmsNodeItem saved = all(main.Get<UcCommonTree>("Tree_Search").TreeControl.Nodes).Single(n => n.FOLDER_NAME == name);
                // After the save, both the main window and the panel refer to the new folder's id.
                Assert.Equal(saved.FOLDER_ID, main.lastSearchFolder.FOLDER_ID);
                Assert.Equal(saved.FOLDER_ID, condition.prmFolderId);
                Assert.Equal(new[] { "K004 001 組立図", "K002 003 フレーム" }, shown(condition));
                Assert.Equal(new[] { "K004 001 組立図", "K002 003 フレーム" }, values(conditions(saved.FOLDER_ID)));

                // "change" on it shows its conditions to edit; overwritten through the panel
                menu(saved, "Action067");
                // The change action opens the saved search in VIEW mode with overwrite enabled.
                Assert.Equal(DmsCommonConstValue.MODE.VIEW, condition.prmDispMode);
                Assert.True(condition.Get<DmsButton>("Btn_Overwrite").Enabled);
                condition.Get<FpSpread>("Spr_Joken").ActiveSheet.Cells[1, 2].Value = "組立";
                // A third row is added after editing the second one.
                addRow(condition, "K001", "004", "DWG");
                messages.Ids.Clear();
                condition.Get<DmsButton>("Btn_Overwrite").PerformClick();
                Application.DoEvents();
                Assert.Equal(new[] { "I0001" }, messages.Ids);
                // The overwrite stores every row of the grid in grid order, the edited value
                // included.
                Assert.Equal(new[] { "K004 001 組立図", "K002 003 組立", "K001 004 DWG" }, values(conditions(saved.FOLDER_ID)));
                Assert.Equal(saved.FOLDER_ID, main.lastSearchFolder.FOLDER_ID);
                Assert.Equal(new[] { "DR0000001" }, listed(main));
            });
        }

        [Fact]
        public void CopiedConditionsRunAsANewSearchAndLeaveTheSourceAlone()
        {
            // Captured by the seeding lambda and read by the body, which runs afterwards.
            DmsNode source = null;
            withMain(() => source = savedFolder(unique("複写元"), "K004", "001", "部品図"), (main, messages) =>
            {
                var condition = main.Get<UcSearchCondition>("Con_Search");
                DmsNodeItem node = searchNode(main, source.FOLDER_ID);
                click(main, node);
                menu(node, "Copy");
                Assert.Equal(new[] { "K004 001 部品図" }, shown(condition));
                // A copy has no folder of its own, only the folder it was copied from, so
                // overwrite is disabled.
                Assert.Equal("", condition.prmFolderId);
                Assert.Equal(source.FOLDER_ID, condition.prmCopyFolderId);
                Assert.False(condition.Get<DmsButton>("Btn_Overwrite").Enabled);

                addRow(condition, "K001", "004", "DWG");
                condition.Get<DmsButton>("Btn_Search").PerformClick();
                Assert.Equal("SEARCH_INIT", main.lastSearchFolder.PFOLDER_ID);
                // A search from a copy is recorded in a temporary folder named TEMP.
                Assert.Equal("TEMP", main.lastSearchFolder.FOLDER_NAME);
                Assert.Equal(new[] { "DR0000002" }, listed(main));
                Assert.Equal(new[] { "K004 001 部品図", "K001 004 DWG" }, values(conditions(main.lastSearchFolder.FOLDER_ID)));
                // The source folder keeps its single condition, so the search did not write into
                // it.
                Assert.Equal(new[] { "K004 001 部品図" }, values(conditions(source.FOLDER_ID)));
                Assert.Empty(messages.Ids);
            });
        }

        [Fact]
        public void ConditionWindowSearchesOnAttributesAndOverwritesASavedCondition()
        {
            DmsNode saved = null;
            withMain(() => saved = savedFolder(unique("上書き"), "K001", "004", "DWG"), (main, messages) =>
            {
                // a double click on the saved search opens the condition window on it
                G0003_Search search = openSearch(main, saved.FOLDER_ID);
                var condition = search.Get<UcSearchCondition>("Con_Search");
                Assert.Equal(new[] { "K001 004 DWG" }, shown(condition));
                Assert.True(condition.Get<DmsButton>("Btn_Overwrite").Enabled);

                // two more conditions, once one without a value
                condition.SetGroupSelectValue("社内図面");
                addRow(condition, "K004", "001", "組立図");
                addRow(condition, "K002", "003", "");
                condition.Get<DmsButton>("Btn_Search").PerformClick();
                Application.DoEvents();
                // Row 2 is the one without a value, so the search is refused with E0001.
                Assert.Equal(new[] { "E0001" }, messages.Ids);
                Assert.Null(main.lastSearchFolder);

                condition.Get<FpSpread>("Spr_Joken").ActiveSheet.Cells[2, 2].Value = "フレーム";
                condition.Get<DmsButton>("Btn_Search").PerformClick();
                Application.DoEvents();
                Assert.Equal("SEARCH_INIT", main.lastSearchFolder.PFOLDER_ID);
                // A search from the condition window is recorded in a temporary folder named after
                // the saved folder's id, unlike the TEMP name the panel uses for a copy.
                Assert.Equal(saved.FOLDER_ID, main.lastSearchFolder.FOLDER_NAME);
                Assert.Equal(new[] { "K001 004 DWG", "K004 001 組立図", "K002 003 フレーム" }, values(conditions(main.lastSearchFolder.FOLDER_ID)));
                // Running the search left the saved folder's own conditions unchanged.
                Assert.Equal(new[] { "K001 004 DWG" }, values(conditions(saved.FOLDER_ID)));

                // overwrite the saved search from the window
                condition.Get<FpSpread>("Spr_Joken").ActiveSheet.Cells[0, 2].Value = "DWG-0001";
                messages.Ids.Clear();
                condition.Get<DmsButton>("Btn_Overwrite").PerformClick();
                Application.DoEvents();
                Assert.Equal(new[] { "I0001" }, messages.Ids);
                // The condition window hides once the overwrite succeeds.
                Assert.False(search.Visible);
                Assert.Equal(saved.FOLDER_ID, main.lastSearchFolder.FOLDER_ID);
                Assert.Equal(new[] { "K001 004 DWG-0001", "K004 001 組立図", "K002 003 フレーム" }, values(conditions(saved.FOLDER_ID)));
                // The overwrite also reruns the search in the main window, and only DR0000001
                // matches.
                Assert.Equal(new[] { "DR0000001" }, listed(main));
            });
        }

        [Fact]
        public void ASecondDoubleClickBringsTheOpenConditionWindowForward()
        {
            DmsNode saved = null, other = null;
            withMain(() =>
            {
                saved = savedFolder(unique("二度"), "K004", "001", "組立図");
                other = savedFolder(unique("別"), "K004", "001", "部品図");
            }, (main, messages) =>
            {
                G0003_Search first = openSearch(main, saved.FOLDER_ID);
                Assert.NotNull(first);
                // A second double click on the same folder must not open another window.
                click(main, searchNode(main, saved.FOLDER_ID), 2);
                Application.DoEvents();
                Assert.Single(Application.OpenForms.OfType<G0003_Search>(), f => f.Visible);
                // A different folder still gets its own window, so two are visible.
                Assert.NotNull(openSearch(main, other.FOLDER_ID));
                Assert.Equal(2, Application.OpenForms.OfType<G0003_Search>().Count(f => f.Visible));
            });
        }

        [Fact]
        public void SaveAsCreatesAndRenamesAFolderAndSavesTheSearchInIt()
        {
            DmsNode source = null;
            withMain(() => source = savedFolder(unique("元"), "K004", "001", "部品図"), (main, messages) =>
            {
                string folderName = unique("保存先");
                string renamed = unique("改名");
                string searchName = unique("検索");
                G0003_Search search = openSearch(main, source.FOLDER_ID);
                var condition = search.Get<UcSearchCondition>("Con_Search");
                addRow(condition, "K001", "004", "DWG");

                using (new FormWatch().On<G0003_Regist>(dialog =>
                {
                    var tree = dialog.Get<UcCommonTree>("Tree_Search");
                    var root = tree.TreeControl.Nodes.Cast<DmsNodeItem>().Single(n => n.FOLDER_OWNER == "admin");
                    // a new folder under the own root, named twice the same (the second time refused), then renamed
                    call(dialog, "Tree_Search_AddFolder", root, EventArgs.Empty);
                    var created = (DmsNodeItem)root.Nodes[root.Nodes.Count - 1];
                    call(dialog, "Tree_Search_AfterLabelEdit", tree, new NodeLabelEditEventArgs(created, folderName));
                    Assert.False(string.IsNullOrEmpty(created.FOLDER_ID));
                    call(dialog, "Tree_Search_AddFolder", root, EventArgs.Empty);
                    var twin = (DmsNodeItem)root.Nodes[root.Nodes.Count - 1];
                    // A second folder with the same name is refused with E0009. The refused node
                    // is then taken out of the tree.
                    call(dialog, "Tree_Search_AfterLabelEdit", tree, new NodeLabelEditEventArgs(twin, folderName));
                    Assert.Contains("E0009", messages.Ids);
                    twin.Remove();
                    // A label edit on a folder that already exists renames it.
                    call(dialog, "Tree_Search_AfterLabelEdit", tree, new NodeLabelEditEventArgs(created, renamed));
                    Assert.Equal(renamed, created.FOLDER_NAME);

                    // saved into that folder: once without a name, then named
                    tree.SelectedNode = created;
                    // Registering without a search name is refused with E0001.
                    dialog.Get<DmsButton>("Btn_Regist").PerformClick();
                    Assert.Contains("E0001", messages.Ids);
                    dialog.Get<DmsTextBox>("Txt_SaveName").Text = searchName;
                    dialog.Get<DmsButton>("Btn_Regist").PerformClick();
                }))
                {
                    condition.Get<DmsButton>("Btn_SaveAsNew").PerformClick();
                    Application.DoEvents();
                }

                Assert.Contains("I0001", messages.Ids);
                Assert.False(search.Visible);
                // Reads the search trees back from the server. PrivateSearchTree holds the user's
                // folders and searches as one flat list.
                var trees = post(WebAPIDefine.GetSearch, ProcDefine.G0003, new Dictionary<string, object> { { "AdminFlg", "1" } });
                var own = trees.DeserializeObject<List<DmsNode>>("PrivateSearchTree");
                DmsNode folder = own.Single(n => n.FOLDER_NAME == renamed);
                // The first name is gone on the server, so the rename reached it.
                Assert.DoesNotContain(own, n => n.FOLDER_NAME == folderName);
                DmsNode stored = own.Single(n => n.FOLDER_NAME == searchName);
                // The saved search lies in the renamed folder.
                Assert.Equal(folder.FOLDER_ID, stored.PFOLDER_ID);
                Assert.Equal(stored.FOLDER_ID, main.lastSearchFolder.FOLDER_ID);
                Assert.Equal(new[] { "K004 001 部品図", "K001 004 DWG" }, values(conditions(stored.FOLDER_ID)));
                Assert.Equal(new[] { "K004 001 部品図" }, values(conditions(source.FOLDER_ID)));
            });
        }

        [Fact]
        public void ASearchSavedFromTheConditionWindowShowsInTheMainWindowsTree()
        {
            DmsNode source = null;
            withMain(() => source = savedFolder(unique("元"), "K004", "001", "部品図"), (main, messages) =>
            {
                string name = unique("保存");
                G0003_Search search = openSearch(main, source.FOLDER_ID);
                using (new FormWatch().On<G0003_Regist>(dialog =>
                {
                    var tree = dialog.Get<UcCommonTree>("Tree_Search");
                    tree.SelectedNode = tree.TreeControl.Nodes.Cast<DmsNodeItem>().Single(n => n.FOLDER_OWNER == "admin");
                    dialog.Get<DmsTextBox>("Txt_SaveName").Text = name;
                    dialog.Get<DmsButton>("Btn_Regist").PerformClick();
                }))
                {
                    search.Get<UcSearchCondition>("Con_Search").Get<DmsButton>("Btn_SaveAsNew").PerformClick();
                    Application.DoEvents();
                }
                // The main window's tree is changed by the other window, so the test keeps pumping
                // messages until the new name shows there before asserting.
                Ui.Pump(() => all(main.Get<UcCommonTree>("Tree_Search").TreeControl.Nodes).Any(n => n.FOLDER_NAME == name));
                Assert.Contains(name, all(main.Get<UcCommonTree>("Tree_Search").TreeControl.Nodes).Select(n => n.FOLDER_NAME));
            });
        }

        [Fact]
        public void OverwritingASearchDeletedMeanwhileShowsE0112WithTheClientsWords()
        {
            DmsNode saved = null;
            withMain(() => saved = savedFolder(unique("消える"), "K002", "003", "図"), (main, messages) =>
            {
                var condition = main.Get<UcSearchCondition>("Con_Search");
                DmsNodeItem node = searchNode(main, saved.FOLDER_ID);
                click(main, node);
                // Opens the saved search in the panel for change, then deletes it on the server
                // while it is still shown.
                menu(node, "Action067");
                deleteElsewhere(saved.FOLDER_ID);
                condition.Get<FpSpread>("Spr_Joken").ActiveSheet.Cells[0, 2].Value = "部品図";
                messages.Ids.Clear();
                condition.Get<DmsButton>("Btn_Overwrite").PerformClick();
                Application.DoEvents();
                Assert.Equal(new[] { "E0112" }, messages.Ids);
                // The first captured message text must contain フォルダ.
                Assert.Contains("フォルダ", messages.Texts[0]);
                var req = post(WebAPIDefine.GetJokenData, ProcDefine.PROC1, new Dictionary<string, object> { { "PROPATY_GROUP_ID", saved.FOLDER_ID } });
                // A direct read of the deleted folder fails with the same message id.
                Assert.Equal("E0112", req.ResMessageId);
            });
        }

        [Fact]
        public void ASearchDeletedMeanwhileIsNotOpenedInTheConditionWindow()
        {
            DmsNode saved = null;
            withMain(() => saved = savedFolder(unique("削除済"), "K004", "001", "組立図"), (main, messages) =>
            {
                deleteElsewhere(saved.FOLDER_ID);
                // The tree still holds the folder, loaded before the deletion, but no window opens
                // for it.
                Assert.Null(openSearch(main, saved.FOLDER_ID));
                Assert.Empty(Application.OpenForms.OfType<G0003_Search>().Where(f => f.Visible));
                var req = post(WebAPIDefine.GetJokenData, ProcDefine.PROC1, new Dictionary<string, object> { { "PROPATY_GROUP_ID", saved.FOLDER_ID } });
                Assert.Equal("E0112", req.ResMessageId);
            });
        }

        /// <summary>Opens the column settings of the search shown in the main window, as its menu does.</summary>
        private static G0013_DispCustom columnSettings(G0002_Main main)
        {
            // Invoked with a null sender. Single fails unless exactly one column settings dialog
            // exists that is not disposed.
            call(main, "menuSetDisp_Click", null, EventArgs.Empty);
            return Application.OpenForms.OfType<G0013_DispCustom>().Single(f => !f.IsDisposed);
        }

        [Fact]
        public void ColumnsAreAddedOneByOneToAnEmptiedLayoutOfASearch()
        {
            withMain((main, messages) =>
            {
                // Selects search folder F0002 so the column settings apply to its layout.
                click(main, searchNode(main, "F0002"));
                try
                {
                    // every column taken out and saved: the layout opens empty
                    G0013_DispCustom custom = columnSettings(main);
                    SheetView order = custom.Get<FpSpread>("Spr_Order").ActiveSheet;
                    // Deletes the top row until the layout is empty, then registers the empty
                    // layout.
                    while (order.RowCount > 0)
                    {
                        order.SetActiveCell(0, 0);
                        call(custom, "Btn_Del_Click", null, EventArgs.Empty);
                    }
                    call(custom, "Btn_Regist_Click", null, EventArgs.Empty);
                    // Registering closes the dialog. The test waits until it is disposed before
                    // opening it again.
                    Ui.Pump(() => custom.IsDisposed);
                    custom = columnSettings(main);
                    order = custom.Get<FpSpread>("Spr_Order").ActiveSheet;
                    Assert.Equal(0, order.RowCount);

                    SheetView items = custom.Get<UcKomokuSelect>("ucKomokuSelect1").Get<FpSpread>("Spr_Komoku").ActiveSheet;
                    // Adds item row 1 and then row 0. The layout keeps the order of the clicks:
                    // K002 before K001.
                    foreach (int row in new[] { 1, 0 })
                    {
                        items.SetActiveCell(row, 0);
                        call(custom, "Btn_Add_Click", null, EventArgs.Empty);
                    }
                    Assert.Equal(new[] { "K002", "K001" }, ((DataTable)order.DataSource).Rows.Cast<DataRow>().Select(r => r["ATTR_ITEM_CODE"].ToString()));
                    Assert.Empty(messages.Ids);
                    custom.Close();
                }
                finally
                {
                    // the user's own layout of the searches is dropped again
                    post(CustomWebAPI.G0013_Customize, ProcDefine.PROC_UPDATE, new Dictionary<string, object>
                    {
                        { "ConfigId", "SEARCH_INIT" }, { "AdminFlg", "0" }, { "KeyId", "G0001" }, { "RegistList", new List<object>() },
                    });
                }
            });
        }

        [Fact]
        public void SavingUnderATakenNameIsRefusedWithTheNameField()
        {
            withMain((main, messages) =>
            {
                string name = unique("重複");
                // A folder with this name already exists under the own root before the dialog is
                // used.
                savedFolder(name, "K002", "003", "図");
                var condition = main.Get<UcSearchCondition>("Con_Search");
                DmsNodeItem root = searchNode(main, "0", "admin");
                click(main, root);
                menu(root, "ContextMenu_AddNew");
                addRow(condition, "K002", "003", "部品");
                using (new FormWatch().On<G0003_Regist>(dialog =>
                {
                    var tree = dialog.Get<UcCommonTree>("Tree_Search");
                    tree.SelectedNode = tree.TreeControl.Nodes.Cast<DmsNodeItem>().Single(n => n.FOLDER_OWNER == "admin");
                    dialog.Get<DmsTextBox>("Txt_SaveName").Text = name;
                    dialog.Get<DmsButton>("Btn_Regist").PerformClick();
                    // The refusal is raised inside the dialog. The handler then closes the dialog,
                    // so nothing is saved.
                    Assert.Equal(new[] { "E0009" }, messages.Ids);
                    dialog.Close();
                }))
                {
                    condition.Get<DmsButton>("Btn_SaveAsNew").PerformClick();
                    Application.DoEvents();
                }
                // The own tree holds exactly one folder with that name. The common tree stays
                // empty, so the refused save was not stored there either.
                var trees = post(WebAPIDefine.GetSearch, ProcDefine.G0003, new Dictionary<string, object> { { "AdminFlg", "0" } });
                Assert.Single(trees.DeserializeObject<List<DmsNode>>("PrivateSearchTree"), n => n.FOLDER_NAME == name);
                Assert.Empty(trees.DeserializeObject<List<DmsNode>>("CommonSearchTree"));
            });
        }
    }
}
