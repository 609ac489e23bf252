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
        private static string unique(string name)
        {
            return name + "-" + Guid.NewGuid().ToString("N").Substring(0, 6);
        }

        /// <summary>A private method or handler of a form or control, called as its own code calls it.</summary>
        private static void call(object target, string method, params object[] args)
        {
            MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            info.Invoke(target, args);
            Application.DoEvents();
        }

        /// <summary>Logs in as admin and opens the main window as the program does after the login.</summary>
        private static void withMain(Action<G0002_Main, MessageWatch> body)
        {
            Ui.Run(() =>
            {
                Start.Init();
                using (var messages = new MessageWatch())
                {
                    Assert.True(UserInfo.GetInstance().Authenticate("admin", "admin", "JPN", "Program"));
                    using (var main = new G0002_Main())
                    {
                        main.Show();
                        Application.DoEvents();
                        messages.Ids.Clear();
                        body(main, messages);
                        foreach (var window in Application.OpenForms.OfType<G0003_Search>().ToList())
                        {
                            window.Close();
                        }
                    }
                }
            });
        }

        /// <summary>Opens the condition window from the main window (openG0003) and returns it once loaded.</summary>
        private static G0003_Search openSearch(G0002_Main main, DmsCommonConstValue.MODE mode, string folderId)
        {
            call(main, "openG0003", mode, folderId, "0", "admin");
            return Application.OpenForms.OfType<G0003_Search>().Last(f => f.prmFolderId == folderId && f.Visible);
        }

        /// <summary>Adds a condition row: attribute item, condition kind, value (as the user picks them in the grid).</summary>
        private static void addRow(UcSearchCondition condition, string komokuId, string kbn, string value)
        {
            condition.Get<DmsButton>("Btn_AddRow").PerformClick();
            FpSpread spread = condition.Get<FpSpread>("Spr_Joken");
            SheetView sheet = spread.ActiveSheet;
            int row = sheet.RowCount - 1;
            sheet.Cells[row, 0].Value = komokuId;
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
            var req = new DmsWebRequest(UserInfo.GetInstance(), "SearchTests");
            req.WebAPI = webApi;
            req.ProcId = procId;
            foreach (var pair in values)
            {
                req.SetParams(pair.Key, pair.Value);
            }
            Assert.True(req.DoPostAsync(false, "").Result);
            return req;
        }

        /// <summary>The saved conditions of a search folder as the main window reads them (GetJokenData).</summary>
        private static DataTable conditions(string folderId)
        {
            var req = post(WebAPIDefine.GetJokenData, ProcDefine.PROC1, new Dictionary<string, object> { { "PROPATY_GROUP_ID", folderId } });
            Assert.Equal("", req.ResMessageId ?? "");
            return req.DeserializeObject<DataTable>("SearchJokenList");
        }

        private static List<string> values(DataTable rows)
        {
            return rows.Rows.Cast<DataRow>().Select(r => r["ZOKUSEI_KOMOKU_ID"] + " " + r["JOKEN_KBN"] + " " + r["JOKEN_VALUE"]).ToList();
        }

        /// <summary>Saves a search folder under the user's root through the save call, for a test of its own.</summary>
        private static DmsNode savedFolder(string name, string komokuId, string kbn, string value)
        {
            var rows = new DataTable();
            foreach (var column in new[] { "ROW_NO", "ZOKUSEI_GROUP_ID", "ZOKUSEI_KOMOKU_ID", "INPUT_TYPE", "JOKEN_KBN", "JOKEN_VALUE" })
            {
                rows.Columns.Add(column);
            }
            rows.Rows.Add("1", "G0001", komokuId, "1", kbn, value);
            var req = post(WebAPIDefine.GetSearch, ProcDefine.G0013, new Dictionary<string, object>
            {
                { "SearchJokenList", rows }, { "FOLDER_ID", "0" }, { "FOLDER_OWNER", "admin" }, { "FOLDER_NAME", name },
                { "PRM_PARAM1", "" }, { "PRM_PARAM6", "G0001" }, { "PRM_PARAM2", "" },
            });
            Assert.Equal("", req.ResMessageId ?? "");
            return req.DeserializeObject<List<DmsNode>>("ResultFolder")[0];
        }

        [Fact]
        public void ConditionWindowSearchesOnAttributesAndOverwritesASavedCondition()
        {
            withMain((main, messages) =>
            {
                // a new search: two conditions, and once a condition without a value
                G0003_Search search = openSearch(main, DmsCommonConstValue.MODE.Normal, "");
                var condition = search.Get<UcSearchCondition>("Con_Search");
                condition.SetGroupSelectValue("社内図面");
                addRow(condition, "K004", "001", "組立図");
                addRow(condition, "K002", "003", "");
                condition.Get<DmsButton>("Btn_Search").PerformClick();
                Application.DoEvents();
                Assert.Equal(new[] { "E0001" }, messages.Ids);
                Assert.Null(main.lastSearchFolder);

                condition.Get<FpSpread>("Spr_Joken").ActiveSheet.Cells[1, 2].Value = "フレーム";
                condition.Get<DmsButton>("Btn_Search").PerformClick();
                Application.DoEvents();
                Assert.Equal("SEARCH_INIT", main.lastSearchFolder.PFOLDER_ID);
                Assert.Equal("TEMP", main.lastSearchFolder.FOLDER_NAME);
                Assert.Equal(new[] { "K004 001 組立図", "K002 003 フレーム" }, values(conditions(main.lastSearchFolder.FOLDER_ID)));
                search.Close();

                // overwrite a saved condition from the window opened on it
                DmsNode saved = savedFolder(unique("上書き"), "K001", "004", "DWG");
                search = openSearch(main, DmsCommonConstValue.MODE.Normal, saved.FOLDER_ID);
                condition = search.Get<UcSearchCondition>("Con_Search");
                Assert.True(condition.Get<DmsButton>("Btn_Overwrite").Enabled);
                condition.Get<FpSpread>("Spr_Joken").ActiveSheet.Cells[0, 2].Value = "DWG-0002";
                addRow(condition, "K004", "002", "組立図");
                messages.Ids.Clear();
                condition.Get<DmsButton>("Btn_Overwrite").PerformClick();
                Application.DoEvents();
                Assert.Equal(new[] { "I0001" }, messages.Ids);
                Assert.False(search.Visible);
                Assert.Equal(saved.FOLDER_ID, main.lastSearchFolder.FOLDER_ID);
                Assert.Equal(new[] { "K001 004 DWG-0002", "K004 002 組立図" }, values(conditions(saved.FOLDER_ID)));
            });
        }

        [Fact]
        public void SaveAsCreatesAndRenamesAFolderAndSavesTheSearchInIt()
        {
            withMain((main, messages) =>
            {
                string folderName = unique("保存先");
                string renamed = unique("改名");
                string searchName = unique("検索");
                G0003_Search search = openSearch(main, DmsCommonConstValue.MODE.Normal, "");
                var condition = search.Get<UcSearchCondition>("Con_Search");
                addRow(condition, "K004", "001", "部品図");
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
                    call(dialog, "Tree_Search_AfterLabelEdit", tree, new NodeLabelEditEventArgs(twin, folderName));
                    Assert.Contains("E0009", messages.Ids);
                    twin.Remove();
                    call(dialog, "Tree_Search_AfterLabelEdit", tree, new NodeLabelEditEventArgs(created, renamed));
                    Assert.Equal(renamed, created.FOLDER_NAME);

                    // saved into that folder: once without a name, then named
                    tree.SelectedNode = created;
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
                var trees = post(WebAPIDefine.GetSearch, ProcDefine.G0003, new Dictionary<string, object> { { "AdminFlg", "1" } });
                var own = trees.DeserializeObject<List<DmsNode>>("PrivateSearchTree");
                DmsNode folder = own.Single(n => n.FOLDER_NAME == renamed);
                Assert.DoesNotContain(own, n => n.FOLDER_NAME == folderName);
                DmsNode stored = own.Single(n => n.FOLDER_NAME == searchName);
                Assert.Equal(folder.FOLDER_ID, stored.PFOLDER_ID);
                Assert.Equal(stored.FOLDER_ID, main.lastSearchFolder.FOLDER_ID);
                Assert.Equal(new[] { "K004 001 部品図", "K001 004 DWG" }, values(conditions(stored.FOLDER_ID)));
            });
        }

        [Fact]
        public void OverwritingAFolderThatIsGoneShowsE0112WithTheClientsWords()
        {
            withMain((main, messages) =>
            {
                var condition = main.Get<UcSearchCondition>("Con_Search");
                DmsNode saved = savedFolder(unique("消える"), "K002", "003", "図");
                main.Get<DmsButton>("Btn_ShowSearch").PerformClick();
                call(main, "Tree_Search_Change", new DmsNodeItem(saved), EventArgs.Empty);
                condition.prmFolderId = "F9999";
                condition.Get<DmsButton>("Btn_Overwrite").PerformClick();
                Application.DoEvents();
                Assert.Equal(new[] { "E0112" }, messages.Ids);
                Assert.Contains("フォルダ", messages.Texts[0]);
                Assert.Equal(new[] { "K002 003 図" }, values(conditions(saved.FOLDER_ID)));
            });
        }

        [Fact]
        public void AnotherUsersPrivateSearchIsNotOpened()
        {
            withMain((main, messages) =>
            {
                // F0003 is user1's own saved search: the condition window closes without showing it
                G0003_Search search = null;
                call(main, "openG0003", DmsCommonConstValue.MODE.Normal, "F0003", "0", "admin");
                search = Application.OpenForms.OfType<G0003_Search>().LastOrDefault(f => f.prmFolderId == "F0003" && f.Visible);
                Assert.Null(search);
                var req = post(WebAPIDefine.GetJokenData, ProcDefine.PROC1, new Dictionary<string, object> { { "PROPATY_GROUP_ID", "F0003" } });
                Assert.Equal("E0112", req.ResMessageId);
            });
        }

        [Fact]
        public void SavingUnderATakenNameIsRefusedWithTheNameField()
        {
            withMain((main, messages) =>
            {
                string name = unique("重複");
                savedFolder(name, "K002", "003", "図");
                var condition = main.Get<UcSearchCondition>("Con_Search");
                call(main, "Tree_Search_AddNewly", new DmsNodeItem { FOLDER_ID = "0", FOLDER_OWNER = "admin" }, EventArgs.Empty);
                addRow(condition, "K002", "003", "部品");
                using (new FormWatch().On<G0003_Regist>(dialog =>
                {
                    var tree = dialog.Get<UcCommonTree>("Tree_Search");
                    tree.SelectedNode = tree.TreeControl.Nodes.Cast<DmsNodeItem>().Single(n => n.FOLDER_OWNER == "admin");
                    dialog.Get<DmsTextBox>("Txt_SaveName").Text = name;
                    dialog.Get<DmsButton>("Btn_Regist").PerformClick();
                    Assert.Equal(new[] { "E0009" }, messages.Ids);
                    dialog.Close();
                }))
                {
                    condition.Get<DmsButton>("Btn_SaveAsNew").PerformClick();
                    Application.DoEvents();
                }
                var trees = post(WebAPIDefine.GetSearch, ProcDefine.G0003, new Dictionary<string, object> { { "AdminFlg", "0" } });
                Assert.Single(trees.DeserializeObject<List<DmsNode>>("PrivateSearchTree"), n => n.FOLDER_NAME == name);
                Assert.Empty(trees.DeserializeObject<List<DmsNode>>("CommonSearchTree"));
            });
        }
    }
}
