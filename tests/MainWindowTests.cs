using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DrawingManagement.Form;
using DrawingManagement.Tests.Support;
using DrawingManagement.Window;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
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
        private static IEnumerable<TreeNode> all(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in all(node.Nodes))
                {
                    yield return child;
                }
            }
        }

        private static List<string> names(G0002_Main main, string tree)
        {
            return all(main.Get<UcCommonTree>(tree).TreeControl.Nodes).Select(n => n.Text).ToList();
        }

        /// <summary>The node of a tree that holds a folder id.</summary>
        private static DmsNodeItem node(object form, string tree, string folderId)
        {
            return all(form.Get<UcCommonTree>(tree).TreeControl.Nodes).OfType<DmsNodeItem>().First(n => n.FOLDER_ID == folderId);
        }

        /// <summary>Runs one of the form's own handlers (they are private or protected).</summary>
        private static object call(object form, string method, params object[] args)
        {
            for (Type type = form.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo info = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (info != null)
                {
                    return info.Invoke(form, args);
                }
            }
            throw new MissingMethodException(form.GetType().Name, method);
        }

        /// <summary>A click on a folder's label in its tree, as the user lists it.</summary>
        private static void click(G0002_Main main, string tree, string folderId)
        {
            if (tree == "Tree_Common")
            {
                // the shared-folder tree is drawn when its tab is first chosen
                main.Get<TabControl>("tabs2").SelectedTab = main.Get<TabPage>("tabCommon");
                Application.DoEvents();
            }
            DmsNodeItem item = node(main, tree, folderId);
            item.TreeView.SelectedNode = item;
            var at = new System.Drawing.Point(item.Bounds.Left + 2, item.Bounds.Top + item.Bounds.Height / 2);
            call(main, "Tree_System_NodeMouseClick", item.TreeView, new TreeNodeMouseClickEventArgs(item, MouseButtons.Left, 1, at.X, at.Y));
            Application.DoEvents();
        }

        private static DataTable list(G0002_Main main)
        {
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
                int row = table.Rows.IndexOf(table.Select("RECORD_ID = '" + id + "'")[0]);
                spread.ActiveSheet.AddSelection(row, 0, 1, 1);
            }
            call(main, "getSelectedRecordIds", true);
        }

        private static G0002_Main open(string user)
        {
            Start.Init();
            Assert.True(UserInfo.GetInstance().Authenticate(user, user, "JPN", "Program"));
            var main = new G0002_Main();
            main.Show();
            Application.DoEvents();
            return main;
        }

        /// <summary>Asks the server what a folder now lists (the main window's own list call).</summary>
        private static List<string> listed(string webApi, string folderId, string folderType)
        {
            using (var req = new DmsWebRequest(UserInfo.GetInstance(), "Program"))
            {
                req.WebAPI = webApi;
                req.SetParams("Folder_Id", folderId);
                req.SetParams("Folder_Type", folderType);
                Assert.True(req.DoPostAsync(false, "").Result);
                return req.DeserializeObject<DataTable>("ResultList").Rows.Cast<DataRow>().Select(r => r["RECORD_ID"].ToString()).ToList();
            }
        }

        /// <summary>How many columns the server lists a folder with for a user who customised nothing (user1).</summary>
        private static int listedColumns(string folderId)
        {
            using (var req = new DmsWebRequest(UserInfo.GetInstance(), "Program"))
            {
                req.UserId = "user1";
                req.WebAPI = WebAPIDefine.GetRefreshData;
                req.SetParams("Folder_Id", folderId);
                req.SetParams("Folder_Type", "NAIGAI_ZU");
                Assert.True(req.DoPostAsync(false, "").Result);
                return ((JArray)req.ResJson["ColumnList"]).Count;
            }
        }

        /// <summary>The folders of a tree list the server now holds for the user (GetSearchTree).</summary>
        private static List<DmsNode> folders(string treeList)
        {
            using (var req = new DmsWebRequest(UserInfo.GetInstance(), "Program"))
            {
                req.WebAPI = WebAPIDefine.GetSearchTree;
                req.SetParams("FOLDER_TYPE", -1);
                Assert.True(req.DoPostAsync(false, "").Result);
                return req.DeserializeObject<List<DmsNode>>(treeList);
            }
        }

        [Fact]
        public void WritesTheListAsCsvToTheFileTheUserNames()
        {
            Ui.Run(() =>
            {
                string dir = Path.Combine(Path.GetTempPath(), "dm-csv-" + Guid.NewGuid().ToString("N"));
                using (var messages = new MessageWatch())
                using (var main = open("user1"))
                {
                    click(main, "Tree_System", "S0002");
                    // the request csvOutputProc sends once the user has named the file (Mono's save
                    // dialog is not answered here), saved as it saves it
                    using (var req = new DmsWebRequest(main))
                    {
                        call(main, "SetCSVOutputParamsMain", req, main.Get<DmsNodeItem>("lastSearchFolder"));
                        Assert.True(req.DoDownload(dir, "list.csv", true, false).Result);
                    }
                    string[] lines = File.ReadAllLines(Path.Combine(dir, "list.csv"));
                    Assert.Equal("図面番号,図面名称,作成日,区分", lines[0]);
                    // the seed records first (other tests may number more into this folder)
                    Assert.Equal(new[] { "DWG-0001", "DWG-0002" }, lines.Skip(1).Take(2).Select(l => l.Split(',')[0]));

                    // a file of that name is not overwritten
                    using (var req = new DmsWebRequest(main))
                    {
                        call(main, "SetCSVOutputParamsMain", req, main.Get<DmsNodeItem>("lastSearchFolder"));
                        Assert.False(req.DoDownload(dir, "list.csv", true, false).Result);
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
                    Assert.True(list(main).Columns.Contains("G0001K004"));
                    call(main, "menuSetDisp_Click", null, EventArgs.Empty);
                    Application.DoEvents();
                    // the settings window (its lock is taken in the background) is driven as it opens
                    G0013_DispCustom d = Application.OpenForms.OfType<G0013_DispCustom>().Single();
                    var order = d.Get<FarPoint.Win.Spread.FpSpread>("Spr_Order");
                    Assert.Equal(4, order.ActiveSheet.RowCount);
                    // the second column (図面名称) moves up to the first place, the last one goes
                    order.ActiveSheet.SetActiveCell(1, 0);
                    call(d, "Btn_Up_Click", null, EventArgs.Empty);
                    order.ActiveSheet.SetActiveCell(order.ActiveSheet.RowCount - 1, 0);
                    call(d, "Btn_Del_Click", null, EventArgs.Empty);
                    call(d, "Btn_Regist_Click", null, EventArgs.Empty);
                    Application.DoEvents();
                    // saved: the window closes
                    bool closed = !Application.OpenForms.OfType<G0013_DispCustom>().Any();
                    if (!closed)
                    {
                        d.Close();
                    }
                    Assert.True(closed);

                    click(main, "Tree_System", "S0006");
                    var sheet = main.Get<FarPoint.Win.Spread.FpSpread>("sprResult").ActiveSheet;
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
                    Assert.Equal("DWG-0002", table.Rows[1]["G0001K001"]);
                    var headers = Enumerable.Range(0, main.Get<FarPoint.Win.Spread.FpSpread>("sprResult").ActiveSheet.ColumnCount)
                        .Select(i => main.Get<FarPoint.Win.Spread.FpSpread>("sprResult").ActiveSheet.ColumnHeader.Cells[0, i].Text).ToList();
                    Assert.Contains("図面番号", headers);
                    Assert.Contains("社内図面", main.Get<Label>("Lbl_DispFullPath").Text);

                    // another folder: another attribute group, other columns
                    click(main, "Tree_System", "S0003");
                    table = list(main);
                    Assert.Equal("DR0000003", Assert.Single(table.Rows.Cast<DataRow>())["RECORD_ID"]);
                    Assert.Equal("A社", table.Rows[0]["G0002K002"]);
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
                    main.Get<TextBox>("Txt_Keyword").Text = "   ";
                    call(main, "Btn_Keyword_Click", null, EventArgs.Empty);
                    Assert.Equal(new[] { "E0001" }, messages.Ids);

                    main.Get<TextBox>("Txt_Keyword").Text = "ブラケット";
                    call(main, "Btn_Keyword_Click", null, EventArgs.Empty);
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
                using (var messages = new MessageWatch(DialogResult.Yes))
                using (var main = open("admin"))
                {
                    UcCommonTree tree = main.Get<UcCommonTree>("Tree_Temp");
                    DmsNodeItem parent = node(main, "Tree_Temp", "T0001");
                    var added = new List<DmsNodeItem>();
                    foreach (string name in new[] { "図面A" + tag, "図面B" + tag, "図面A" + tag })
                    {
                        call(main, "Tree_AddFolder", parent, EventArgs.Empty);
                        DmsNodeItem fresh = parent.Nodes.OfType<DmsNodeItem>().Last();
                        call(main, "Tree_AfterLabelEdit", tree, new NodeLabelEditEventArgs(fresh, name));
                        added.Add(fresh);
                    }
                    // the third name repeats a sibling's: refused before the server is asked
                    Assert.Equal(new[] { "E0009" }, messages.Ids);
                    Assert.True(string.IsNullOrEmpty(added[2].FOLDER_ID));

                    var held = folders("tempFileTreeList");
                    Assert.Equal("T0001", held.Single(f => f.FOLDER_NAME == "図面A" + tag).PFOLDER_ID);
                    Assert.Single(held, f => f.FOLDER_NAME == "図面B" + tag);

                    // rename the second one
                    call(main, "Tree_AfterLabelEdit", tree, new NodeLabelEditEventArgs(added[1], "図面C" + tag));
                    held = folders("tempFileTreeList");
                    Assert.DoesNotContain(held, f => f.FOLDER_NAME == "図面B" + tag);
                    Assert.Equal(added[1].FOLDER_ID, held.Single(f => f.FOLDER_NAME == "図面C" + tag).FOLDER_ID);

                    // delete the first one
                    messages.Ids.Clear();
                    call(main, "Tree_Search_DeleteFolder", added[0], EventArgs.Empty);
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
                using (var messages = new MessageWatch(DialogResult.No))
                using (var main = open("admin"))
                {
                    click(main, "Tree_System", "S0006");
                    select(main, "DR0000101", "DR0000102");
                    call(main, "menuDelete_Click", null, EventArgs.Empty);
                    Assert.Equal(new[] { "Q0009" }, messages.Ids);
                    Assert.Contains("DR0000101", listed(WebAPIDefine.GetRefreshData, "S0006", "NAIGAI_ZU"));

                    messages.Answer = DialogResult.Yes;
                    messages.Ids.Clear();
                    call(main, "menuDelete_Click", null, EventArgs.Empty);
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
                    call(main, "menuDelete_Click", null, EventArgs.Empty);
                    Assert.Equal(new[] { "Q0009", "Q0012", "I0001" }, messages.Ids);
                    Assert.DoesNotContain("DR0000105", listed(WebAPIDefine.GetRefreshData, "S0006", "NAIGAI_ZU"));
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
                    call(main, "menuDelete_Click", null, EventArgs.Empty);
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
                    call(main, "menuDelFromWork_Click", null, EventArgs.Empty);
                    Assert.Contains("I0005", messages.Ids);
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
                    bool wrongFirst = true;
                    watch.On<G0002_Dialog>(d =>
                    {
                        UcCommonTree tree = d.Get<UcCommonTree>("Tree_Temp");
                        if (wrongFirst)
                        {
                            // the tree's own root is no folder to send to
                            tree.TreeControl.SelectedNode = tree.TreeControl.Nodes[0];
                            call(d, "Btn_Regist_Click", null, EventArgs.Empty);
                            wrongFirst = false;
                        }
                        tree.TreeControl.SelectedNode = node(d, "Tree_Temp", "T0002");
                        call(d, "Btn_Regist_Click", null, EventArgs.Empty);
                        if (d.Visible)
                        {
                            d.Close();
                        }
                    });
                    click(main, "Tree_System", "S0006");
                    select(main, "DR0000106", "DR0000107");
                    call(main, "menuSendToWork_Click", null, EventArgs.Empty);
                    Assert.Equal(new[] { "E0041", "I0001" }, messages.Ids);
                    var held = listed(WebAPIDefine.GetTodoRirekiData, "T0002", "TEMP");
                    Assert.Contains("DR0000106", held);
                    Assert.Contains("DR0000107", held);

                    // sent again: already there, the dialog stays and nothing is added
                    messages.Ids.Clear();
                    call(main, "menuSendToWork_Click", null, EventArgs.Empty);
                    Assert.DoesNotContain("I0001", messages.Ids);
                    Assert.Equal(2, listed(WebAPIDefine.GetTodoRirekiData, "T0002", "TEMP").Count(id => id == "DR0000106" || id == "DR0000107"));
                }
            });
        }
    }
}
